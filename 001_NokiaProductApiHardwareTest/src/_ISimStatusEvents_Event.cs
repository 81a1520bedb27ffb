namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of SimStatusClass for managed callers; _ISimStatusEvents declares no callback,
    /// so there is no event to attach. ComEventInterface names the provider the runtime makes for the
    /// object.
    /// </summary>
    [ComEventInterface(typeof(_ISimStatusEvents), typeof(_ISimStatusEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ISimStatusEvents_Event
    {
    }
}
