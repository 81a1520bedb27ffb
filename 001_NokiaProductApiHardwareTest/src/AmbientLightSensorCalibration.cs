namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of AmbientLightSensorCalibrationClass: it joins the default interface
    /// IAmbientLightSensorCalibration with the event interface
    /// _IAmbientLightSensorCalibrationEvents_Event, so a caller can use the object and attach its event
    /// handlers through one type. It takes the Guid of its default interface,
    /// IAmbientLightSensorCalibration.
    /// </summary>
    [ComImport, Guid("020E570A-763A-4C30-A2AA-1CB8BDDA8AD2"), CoClass(typeof(AmbientLightSensorCalibrationClass))]
    public interface AmbientLightSensorCalibration : IAmbientLightSensorCalibration, _IAmbientLightSensorCalibrationEvents_Event
    {
    }
}
