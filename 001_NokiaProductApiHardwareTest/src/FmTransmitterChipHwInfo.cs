namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Hardware information of the FM transmitter chip, as IFmTransmitter3.ReadHwInfo returns it. No
    /// file reads a member of it and no class in the files implements it, so it declares none. The
    /// files give no Guid for FmTransmitterChipHwInfo, so this one is fresh.
    /// </summary>
    [ComImport, Guid("510E9AE7-ABA6-4BC4-B050-3A31F13E90D4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface FmTransmitterChipHwInfo
    {
    }
}
