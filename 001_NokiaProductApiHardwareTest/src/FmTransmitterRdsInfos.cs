namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of FmTransmitterRdsInfosClass: it stands for the default interface
    /// IFmTransmitterRdsInfos, the type the other interfaces hand the object back as. It takes the Guid
    /// of its default interface, IFmTransmitterRdsInfos.
    /// </summary>
    [ComImport, Guid("3FCA1BA9-C008-4CA3-B0A7-28D64A61D9C9"), CoClass(typeof(FmTransmitterRdsInfosClass))]
    public interface FmTransmitterRdsInfos : IFmTransmitterRdsInfos
    {
    }
}
