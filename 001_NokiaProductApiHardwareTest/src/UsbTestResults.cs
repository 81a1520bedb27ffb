namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Results of the USB test, as IBottomConnectorTest3.GetUsbTestResults returns them. No file reads
    /// a member of it and no class in the files implements it, so it declares none. The files give no
    /// Guid for UsbTestResults, so this one is fresh.
    /// </summary>
    [ComImport, Guid("24BD9585-3F9A-4374-993B-6069C8665122"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface UsbTestResults
    {
    }
}
