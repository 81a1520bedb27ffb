namespace Nokia.ProductApi.HardwareTest {
    /// <summary>
    /// Other half of the provider: the Finalize that Dispose calls.
    /// </summary>
    internal sealed partial class _IPullupResistorCalibrationEvents_EventProvider {
        /// <summary>
        /// Unadvises every sink still connected and releases the connection point; the next handler added
        /// connects again. Dispose calls it by name, which is why it is a method and not a destructor.
        /// </summary>
        public void Finalize() {
            lock(this)
            {
                EventProviderRelease.Release(m_ConnectionPoint, m_aEventSinkHelpers, helper => ((_IPullupResistorCalibrationEvents_SinkHelper)helper).m_dwCookie);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
