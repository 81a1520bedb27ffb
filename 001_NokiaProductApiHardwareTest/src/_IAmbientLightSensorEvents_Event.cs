namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of AmbientLightSensorClass for managed callers; _IAmbientLightSensorEvents
    /// declares no callback, so there is no event to attach. ComEventInterface names the provider the
    /// runtime makes for the object.
    /// </summary>
    [ComEventInterface(typeof(_IAmbientLightSensorEvents), typeof(_IAmbientLightSensorEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IAmbientLightSensorEvents_Event
    {
    }
}
