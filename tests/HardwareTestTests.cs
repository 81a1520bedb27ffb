/*
 * Tests the event providers of the compass, calibration and proximity event interfaces against an
 * in-memory connection point. EventsOf reads an interface's ComEventInterface attribute and
 * creates its provider with the source, as the runtime does. Adding a handler makes the provider
 * Advise a sink on EventSource, and removing a handler or disposing the provider Unadvises it.
 * Raise calls each advised sink as the event interface, so a test can check which handlers run and
 * which sinks remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Nokia.ProductApi.HardwareTest;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Part 001. The COM objects cannot be created here, so a managed connection point source stands
    /// in for them; the event providers are made the way the runtime makes them, from the
    /// ComEventInterface attribute of the event interface.
    /// </summary>
    public class HardwareTestTests
    {
        [Fact]
        public void CompassHeadingReachesHandlerAddedThroughEventInterface()
        {
            // The source answers FindConnectionPoint only for this interface's GUID.
            var source = new EventSource(typeof(_ICompassEvents).GUID);
            var compass = EventsOf<_ICompassEvents_Event>(source);
            double heading = double.NaN;

            compass.OnHeading += h => heading = h;
            source.Raise<_ICompassEvents>(sink => sink.OnHeading(271.5));

            Assert.Equal(271.5, heading);
        }

        [Fact]
        public void RemovingOneCalibrationHandlerUnadvisesOnlyItsSink()
        {
            var source = new EventSource(typeof(_ICompassCalibrationEvents).GUID);
            var calibration = EventsOf<_ICompassCalibrationEvents_Event>(source);
            int started = 0;
            EnumCompassCalibrationStatus? completed = null;
            _ICompassCalibrationEvents_OnCalibrationStartedEventHandler onStarted = () => started++;

            calibration.OnCalibrationStarted += onStarted;
            calibration.OnCalibrationCompleted += status => completed = status;
            // Removing onStarted must unadvise only its own sink. The sink for the completion
            // handler stays, so OnCalibrationStarted reaches no handler.
            calibration.OnCalibrationStarted -= onStarted;
            source.Raise<_ICompassCalibrationEvents>(sink =>
            {
                sink.OnCalibrationStarted();
                sink.OnCalibrationCompleted(EnumCompassCalibrationStatus.eCompassCalibrationOk);
            });

            Assert.Equal(0, started);
            Assert.Equal(EnumCompassCalibrationStatus.eCompassCalibrationOk, completed);
            // The one remaining sink belongs to the completion handler.
            Assert.Single(source.Sinks);
        }

        [Fact]
        public void DisposingProximityEventsUnadvisesEverySink()
        {
            var source = new EventSource(typeof(_IProximitySensorEvents).GUID);
            var proximity = EventsOf<_IProximitySensorEvents_Event>(source);
            var unitData = new UnitData();
            ProximitySensorUnitData received = null;

            // Even an empty handler advises a sink, so Dispose has two sinks to remove.
            proximity.OnData += results => { };
            proximity.OnUnitData += data => received = data;
            source.Raise<_IProximitySensorEvents>(sink => sink.OnUnitData(unitData));
            ((IDisposable)proximity).Dispose();

            // The handler receives the very object that was raised.
            Assert.Same(unitData, received);
            Assert.Empty(source.Sinks);
        }

        private static T EventsOf<T>(object source)
        {
            // Single throws unless the interface carries exactly one ComEventInterface attribute.
            // Its EventProvider is the type that gets created.
            var attribute = (ComEventInterfaceAttribute)typeof(T).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false).Single();
            // The provider is constructed with the connection point container as its only
            // argument.
            return (T)Activator.CreateInstance(attribute.EventProvider, source);
        }

        /// <summary>
        /// An empty subclass, so the test has a ProximitySensorUnitData instance to raise.
        /// </summary>
        private sealed class UnitData : ProximitySensorUnitData
        {
        }

        /// <summary>One connection point for one event interface, as a COM object with events has.</summary>
        private sealed class EventSource : IConnectionPointContainer, IConnectionPoint
        {
            private readonly Guid eventInterface;
            /// <summary>
            /// Cookies start at 1 and increase by one, so each Advise gets a distinct key.
            /// </summary>
            private int nextCookie = 1;

            public EventSource(Guid eventInterface)
            {
                this.eventInterface = eventInterface;
            }

            /// <summary>
            /// The advised sinks, keyed by the cookie that Advise handed out.
            /// </summary>
            public Dictionary<int, object> Sinks { get; } = new Dictionary<int, object>();

            public void Raise<TSink>(Action<TSink> callback)
            {
                // Copied with ToList first, so a handler that adds or removes handlers during
                // Raise does not break the enumeration.
                foreach (object sink in this.Sinks.Values.ToList())
                {
                    callback((TSink)sink);
                }
            }

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                if (riid != this.eventInterface)
                {
                    // A request for any other interface throws this COMException.
                    throw new COMException("no connection point for " + riid, unchecked((int)0x80040200));
                }
                ppCP = this;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = this.nextCookie++;
                this.Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                // A cookie that is unknown or already removed throws, so a double Unadvise fails
                // the test.
                if (!this.Sinks.Remove(dwCookie))
                {
                    throw new COMException("unknown cookie", unchecked((int)0x80040200));
                }
            }

            public void GetConnectionInterface(out Guid pIID) => pIID = this.eventInterface;

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
        }
    }
}
