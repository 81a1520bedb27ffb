namespace ElmeNia.Connectivity.Castor.Proxy
{
    /// <summary>
    /// How network traffic is routed through a proxy.
    /// </summary>
    public enum ProxyMode
    {
        /// <summary>
        /// No proxy
        /// </summary>
        None,

        /// <summary>
        /// System proxy
        /// </summary>
        System,

        /// <summary>
        /// Manual proxy
        /// </summary>
        Manual
    }
}
