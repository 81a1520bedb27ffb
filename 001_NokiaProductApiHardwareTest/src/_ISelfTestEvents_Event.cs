namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of SelfTestClass for managed callers; _ISelfTestEvents declares no callback, so
    /// there is no event to attach. ComEventInterface names the provider the runtime makes for the
    /// object.
    /// </summary>
    [ComEventInterface(typeof(_ISelfTestEvents), typeof(_ISelfTestEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ISelfTestEvents_Event
    {
    }
}
