namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of AccessoryModeClass for managed callers; _IAccessoryModeEvents declares no
    /// callback, so there is no event to attach. ComEventInterface names the provider the runtime makes
    /// for the object.
    /// </summary>
    [ComEventInterface(typeof(_IAccessoryModeEvents), typeof(_IAccessoryModeEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IAccessoryModeEvents_Event
    {
    }
}
