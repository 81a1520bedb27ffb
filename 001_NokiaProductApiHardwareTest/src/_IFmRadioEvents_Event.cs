namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of FmRadioClass for managed callers; _IFmRadioEvents declares no callback, so
    /// there is no event to attach. ComEventInterface names the provider the runtime makes for the
    /// object.
    /// </summary>
    [ComEventInterface(typeof(_IFmRadioEvents), typeof(_IFmRadioEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IFmRadioEvents_Event
    {
    }
}
