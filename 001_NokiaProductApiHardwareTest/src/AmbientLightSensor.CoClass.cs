namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of AmbientLightSensorClass: it joins the default interface IAmbientLightSensor
    /// with the event interface _IAmbientLightSensorEvents_Event, so a caller can use the object and
    /// attach its event handlers through one type. It takes the Guid of its default interface,
    /// IAmbientLightSensor, which the files do not give (fresh, see there).
    /// </summary>
    [ComImport, Guid("5D1FBC3D-89D1-4DCA-964B-4380F7105ABD"), CoClass(typeof(AmbientLightSensorClass))]
    public interface AmbientLightSensor : IAmbientLightSensor, _IAmbientLightSensorEvents_Event
    {
    }
}
