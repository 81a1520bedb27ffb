/*
 * Bridges a COM connection-point event source to two .NET events, calibration started and
 * calibration completed. The constructor only stores the source as a connection-point container.
 * The first add calls Init, which looks up the connection point for a fixed interface id and
 * creates the helper list. Each add registers a new sink helper with Advise and keeps the returned
 * cookie and the handler in it. Each remove finds the first helper holding an equal handler, drops
 * it and calls Unadvise with its cookie. Both events share the connection point and helper list,
 * and every accessor locks on the instance.
 */
namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    
    internal sealed partial class _ICompassCalibrationEvents_EventProvider : 
            _ICompassCalibrationEvents_Event, IDisposable {
        /// <summary>
        /// Set by a cast in the constructor, so a source object that does not implement the
        /// container interface fails at construction rather than at the first add.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in the order they were added. It is null before
        /// the first add and again after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means either not yet connected or released after the last removal; the add
        /// accessors test it to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            IConnectionPoint pCP = null;
            // Identifies the outgoing event interface whose connection point is requested, built
            // from a fixed 16-byte array.
            Guid g = new Guid(new byte[] {
                        84,
                        0,
                        193,
                        156,
                        110,
                        38,
                        161,
                        79,
                        144,
                        175,
                        77,
                        234,
                        21,
                        99,
                        205,
                        126});
            // FindConnectionPoint returns no HRESULT here, so a failure surfaces as an exception
            // and the two assignments below are skipped.
            m_ConnectionPointContainer.FindConnectionPoint(ref(g),out(pCP));
            m_ConnectionPoint = pCP;
            // A fresh list is made on each Init, so reconnecting after a full removal starts
            // empty.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        public event _ICompassCalibrationEvents_OnCalibrationStartedEventHandler OnCalibrationStarted {
            add {
                lock(this)
                {
                    _ICompassCalibrationEvents_SinkHelper eventSinkHelper = 
                        new _ICompassCalibrationEvents_SinkHelper();
                    // Runs only on the first add, or on the first add after the last handler was
                    // removed.
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    int cookie = 0;
                    // Advise hands the helper to the COM source as a sink. The cookie it returns
                    // is the only key Unadvise accepts later.
                    m_ConnectionPoint.Advise(eventSinkHelper, out(cookie));
                    eventSinkHelper.m_dwCookie = cookie;
                    // Only the started-delegate field is assigned on this helper, which is how
                    // remove tells helpers of the two events apart.
                    eventSinkHelper.m_OnCalibrationStartedDelegate = value;
                    m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove {
                lock(this)
                {
                    // The list is null when nothing was added or everything was removed, so
                    // removing a handler is then a no-op.
                    if ((m_aEventSinkHelpers != null))
                    {
                        // cnt is read before any removal. A value of 1 therefore means the list is
                        // empty after RemoveAt.
                        int cnt = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < cnt); 
                            index = (index + 1))
                        {
                            _ICompassCalibrationEvents_SinkHelper eventSinkHelper = 
                                ((_ICompassCalibrationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Matches by delegate equality and stops at the first hit, so a
                            // handler added twice needs two removes.
                            if ((((eventSinkHelper.m_OnCalibrationStartedDelegate != null) 
                                        && eventSinkHelper.m_OnCalibrationStartedDelegate.Equals(value)) 
                                        == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // With the last helper gone, the connection point is released and
                                // both fields are nulled, so a later add reconnects through Init.
                                if ((cnt == 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same pattern as OnCalibrationStarted, but stores the handler in the
        /// completed-delegate field.
        /// </summary>
        public event _ICompassCalibrationEvents_OnCalibrationCompletedEventHandler OnCalibrationCompleted {
            add {
                lock(this)
                {
                    _ICompassCalibrationEvents_SinkHelper eventSinkHelper = 
                        new _ICompassCalibrationEvents_SinkHelper();
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    int cookie = 0;
                    m_ConnectionPoint.Advise(eventSinkHelper, out(cookie));
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnCalibrationCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove {
                lock(this)
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int cnt = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < cnt); 
                            index = (index + 1))
                        {
                            _ICompassCalibrationEvents_SinkHelper eventSinkHelper = 
                                ((_ICompassCalibrationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Helpers created by the started-event add are skipped here because
                            // this field is not assigned on them.
                            if ((((eventSinkHelper.m_OnCalibrationCompletedDelegate != null) 
                                        && eventSinkHelper.m_OnCalibrationCompletedDelegate.Equals(value)) 
                                        == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((cnt == 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Performs no COM work; connecting waits until the first handler is added.
        /// </summary>
        public _ICompassCalibrationEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
