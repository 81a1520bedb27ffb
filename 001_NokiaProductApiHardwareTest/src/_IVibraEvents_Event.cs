namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of VibraClass for managed callers; _IVibraEvents declares no callback, so there
    /// is no event to attach. ComEventInterface names the provider the runtime makes for the object.
    /// </summary>
    [ComEventInterface(typeof(_IVibraEvents), typeof(_IVibraEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IVibraEvents_Event
    {
    }
}
