namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    /// <summary>
    /// Recovery case type.
    /// </summary>
    public enum RecoveryCase
    {
        /// <summary>
        /// Boot ROM flashing might be supported.
        /// </summary>
        MightSupportBootRomFlash = 1,

        /// <summary>
        /// Boot ROM flashing is not supported.
        /// </summary>
        DoNotSupportBootRomFlash = 2,

        /// <summary>
        /// Boot ROM flashing is supported.
        /// </summary>
        SupportBootRomFlash = 3
    }
}
