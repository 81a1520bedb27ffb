namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Timeout settings of the self test, reached through ISelfTest4.ConfigureTimeout. SelfTestClass
    /// implements no member of it, so it declares none. The files give no Guid for IConfigureTimeout,
    /// so this one is fresh.
    /// </summary>
    [ComImport, Guid("71DE1704-AA72-497B-B65E-BDE5C353EB38"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IConfigureTimeout
    {
    }
}
