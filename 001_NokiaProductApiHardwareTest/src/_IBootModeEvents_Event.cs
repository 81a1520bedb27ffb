namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of BootModeClass for managed callers; _IBootModeEvents declares no callback, so
    /// there is no event to attach. ComEventInterface names the provider the runtime makes for the
    /// object.
    /// </summary>
    [ComEventInterface(typeof(_IBootModeEvents), typeof(_IBootModeEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IBootModeEvents_Event
    {
    }
}
