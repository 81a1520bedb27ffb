namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One value of an ambient light sensor value set, as IAmbientLightSensorValues.FindValue returns
    /// it. No file reads a member of it and no class in the files implements it, so it declares none.
    /// The files give no Guid for AmbientLightSensorValue, so this one is fresh.
    /// </summary>
    [ComImport, Guid("7B3135DC-A72C-4789-9479-920739C7B7B9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface AmbientLightSensorValue
    {
    }
}
