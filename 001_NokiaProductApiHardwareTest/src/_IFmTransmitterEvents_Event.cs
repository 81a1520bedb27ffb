namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of FmTransmitterClass for managed callers; _IFmTransmitterEvents declares no
    /// callback, so there is no event to attach. ComEventInterface names the provider the runtime makes
    /// for the object.
    /// </summary>
    [ComEventInterface(typeof(_IFmTransmitterEvents), typeof(_IFmTransmitterEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IFmTransmitterEvents_Event
    {
    }
}
