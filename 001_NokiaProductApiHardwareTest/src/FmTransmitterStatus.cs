namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of FmTransmitterStatusClass: it stands for the default interface
    /// IFmTransmitterStatus, the type the other interfaces hand the object back as. It takes the Guid
    /// of its default interface, IFmTransmitterStatus, which the files do not give (fresh, see there).
    /// </summary>
    [ComImport, Guid("ABBC2DA7-E6E0-49A5-AB2B-7788FEA8EF40"), CoClass(typeof(FmTransmitterStatusClass))]
    public interface FmTransmitterStatus : IFmTransmitterStatus
    {
    }
}
