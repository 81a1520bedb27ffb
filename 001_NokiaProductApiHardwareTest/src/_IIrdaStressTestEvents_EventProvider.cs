/*
 * Holds the connection-point plumbing for IrDA stress test events. The constructor keeps the
 * source object as a connection-point container. Init later asks that container for the connection
 * point of a fixed event interface id and starts an empty sink-helper list; both results are
 * stored in fields.
 */
namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    
    internal sealed partial class _IIrdaStressTestEvents_EventProvider : 
            _IIrdaStressTestEvents_Event, IDisposable {
        /// <summary>
        /// Assigned by a cast in the constructor, so a source lacking the container interface fails
        /// at construction.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            IConnectionPoint pCP = null;
            Guid g = new Guid(new byte[] {
                        236,
                        35,
                        148,
                        251,
                        65,
                        71,
                        199,
                        72,
                        153,
                        181,
                        214,
                        224,
                        41,
                        249,
                        67,
                        81});
            // A lookup failure surfaces as an exception, so the fields below keep their earlier
            // values.
            m_ConnectionPointContainer.FindConnectionPoint(ref(g),out(pCP));
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Performs no COM work beyond the cast.
        /// </summary>
        public _IIrdaStressTestEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
