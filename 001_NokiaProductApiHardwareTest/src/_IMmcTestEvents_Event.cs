namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of MmcTestClass for managed callers; _IMmcTestEvents declares no callback, so
    /// there is no event to attach. ComEventInterface names the provider the runtime makes for the
    /// object.
    /// </summary>
    [ComEventInterface(typeof(_IMmcTestEvents), typeof(_IMmcTestEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IMmcTestEvents_Event
    {
    }
}
