namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of BottomConnectorTestClass for managed callers; _IBottomConnectorTestEvents
    /// declares no callback, so there is no event to attach. ComEventInterface names the provider the
    /// runtime makes for the object.
    /// </summary>
    [ComEventInterface(typeof(_IBottomConnectorTestEvents), typeof(_IBottomConnectorTestEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IBottomConnectorTestEvents_Event
    {
    }
}
