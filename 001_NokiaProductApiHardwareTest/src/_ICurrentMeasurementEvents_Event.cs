namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of CurrentMeasurementClass for managed callers; _ICurrentMeasurementEvents
    /// declares no callback, so there is no event to attach. ComEventInterface names the provider the
    /// runtime makes for the object.
    /// </summary>
    [ComEventInterface(typeof(_ICurrentMeasurementEvents), typeof(_ICurrentMeasurementEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ICurrentMeasurementEvents_Event
    {
    }
}
