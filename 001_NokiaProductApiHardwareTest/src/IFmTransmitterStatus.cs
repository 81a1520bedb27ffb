namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// First version; FmTransmitterStatusClass implements no member of it (they come through
    /// IFmTransmitterStatus2), so it declares none. The files give no Guid for IFmTransmitterStatus, so
    /// this one is fresh.
    /// </summary>
    [ComImport, Guid("ABBC2DA7-E6E0-49A5-AB2B-7788FEA8EF40"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFmTransmitterStatus
    {
    }
}
