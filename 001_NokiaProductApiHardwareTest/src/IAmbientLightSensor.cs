namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// First ambient light sensor interface. AmbientLightSensorClass implements no member of it (its
    /// sub-objects come through IAmbientLightSensor2), so it declares none. The files give no Guid for
    /// IAmbientLightSensor, so this one is fresh.
    /// </summary>
    [ComImport, Guid("5D1FBC3D-89D1-4DCA-964B-4380F7105ABD"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IAmbientLightSensor
    {
    }
}
