namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of AmbientLightSensorValuesClass: it stands for the default interface
    /// IAmbientLightSensorValues, the type the other interfaces hand the object back as. It takes the
    /// Guid of its default interface, IAmbientLightSensorValues.
    /// </summary>
    [ComImport, Guid("C3908E83-8406-4072-8BF1-4F925C4AAD98"), CoClass(typeof(AmbientLightSensorValuesClass))]
    public interface AmbientLightSensorValues : IAmbientLightSensorValues
    {
    }
}
