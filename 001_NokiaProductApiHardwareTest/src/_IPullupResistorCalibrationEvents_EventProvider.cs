/*
 * Holds the connection-point plumbing for pull-up resistor calibration events. The constructor
 * keeps the source object as a connection-point container. Init later asks that container for the
 * connection point of a fixed event interface id and starts an empty sink-helper list; both
 * results are kept in fields.
 */
namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    
    internal sealed partial class _IPullupResistorCalibrationEvents_EventProvider : 
            _IPullupResistorCalibrationEvents_Event, IDisposable {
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
                        9,
                        112,
                        155,
                        234,
                        196,
                        29,
                        131,
                        66,
                        139,
                        191,
                        167,
                        9,
                        98,
                        91,
                        13,
                        18});
            // A lookup failure surfaces as an exception, so the fields below keep their earlier
            // values.
            m_ConnectionPointContainer.FindConnectionPoint(ref(g),out(pCP));
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Performs no COM work beyond the cast.
        /// </summary>
        public _IPullupResistorCalibrationEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
