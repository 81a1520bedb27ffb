/*
 * Holds the connection-point plumbing for fingerprint sensor events. The constructor keeps the
 * source object as a connection-point container. Init later asks that container for the connection
 * point of a fixed event interface id and starts an empty sink-helper list; both results are kept
 * in fields.
 */
namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    
    internal sealed partial class _IFingerPrintSensorEvents_EventProvider : 
            _IFingerPrintSensorEvents_Event, IDisposable {
        /// <summary>
        /// Assigned by a cast in the constructor, so a source lacking the container interface fails
        /// at construction.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            IConnectionPoint pCP = null;
            // The event interface id used in the lookup, built from a fixed 16-byte array.
            Guid g = new Guid(new byte[] {
                        143,
                        255,
                        186,
                        129,
                        132,
                        24,
                        175,
                        73,
                        166,
                        139,
                        114,
                        77,
                        156,
                        92,
                        107,
                        212});
            m_ConnectionPointContainer.FindConnectionPoint(ref(g),out(pCP));
            m_ConnectionPoint = pCP;
            // A new empty list is made on every Init call.
            m_aEventSinkHelpers = new ArrayList();
        }
        public _IFingerPrintSensorEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
