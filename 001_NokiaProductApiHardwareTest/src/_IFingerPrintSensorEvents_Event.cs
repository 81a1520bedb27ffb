namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of FingerPrintSensorClass for managed callers; _IFingerPrintSensorEvents
    /// declares no callback, so there is no event to attach. ComEventInterface names the provider the
    /// runtime makes for the object.
    /// </summary>
    [ComEventInterface(typeof(_IFingerPrintSensorEvents), typeof(_IFingerPrintSensorEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IFingerPrintSensorEvents_Event
    {
    }
}
