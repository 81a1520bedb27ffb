namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of FmTransmitterClass: it joins the default interface IFmTransmitter with the
    /// event interface _IFmTransmitterEvents_Event, so a caller can use the object and attach its event
    /// handlers through one type. It takes the Guid of its default interface, IFmTransmitter.
    /// </summary>
    [ComImport, Guid("42FF10A4-7066-4F9A-A1ED-3C2B0FF87FB7"), CoClass(typeof(FmTransmitterClass))]
    public interface FmTransmitter : IFmTransmitter, _IFmTransmitterEvents_Event
    {
    }
}
