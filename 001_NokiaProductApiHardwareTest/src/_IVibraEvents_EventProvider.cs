/*
 * Holds the connection-point plumbing for vibra events. The constructor keeps the source object as
 * a connection-point container. Init later asks that container for the connection point of a fixed
 * event interface id and starts an empty sink-helper list; both results are stored in fields.
 */
namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    
    internal sealed partial class _IVibraEvents_EventProvider : _IVibraEvents_Event, 
            IDisposable {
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
                        52,
                        116,
                        100,
                        3,
                        209,
                        233,
                        187,
                        69,
                        144,
                        187,
                        250,
                        243,
                        239,
                        252,
                        169,
                        201});
            m_ConnectionPointContainer.FindConnectionPoint(ref(g),out(pCP));
            m_ConnectionPoint = pCP;
            // A new empty list is made on every Init call.
            m_aEventSinkHelpers = new ArrayList();
        }
        public _IVibraEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
