namespace Ixlerix.Flash
{
    /// <summary>
    /// Efuses that can be programmed
    /// </summary>
    public enum EfuseName
    {
        /// <summary>
        /// Secure boot check
        /// </summary>
        EnableSbc,

        /// <summary>
        /// Download agent authentication
        /// </summary>
        EnableDaa,

        /// <summary>
        /// Serial link authenticaion
        /// </summary>
        EnableSla,

        /// <summary>
        /// Enable root_cert
        /// </summary>
        EnableRootCert,

        /// <summary>
        /// JTAG interface
        /// </summary>
        SwControlJtag
    }
}
