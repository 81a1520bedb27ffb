namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of AmbientLightSensorCalibrationClass for managed callers;
    /// _IAmbientLightSensorCalibrationEvents declares no callback, so there is no event to attach.
    /// ComEventInterface names the provider the runtime makes for the object.
    /// </summary>
    [ComEventInterface(typeof(_IAmbientLightSensorCalibrationEvents), typeof(_IAmbientLightSensorCalibrationEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IAmbientLightSensorCalibrationEvents_Event
    {
    }
}
