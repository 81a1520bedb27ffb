namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Hardware type of the proximity sensor, as IProximitySensor6.ReadHwType returns it. No file reads
    /// a member of it and no class in the files implements it, so it declares none. The files give no
    /// Guid for ProximitySensorHwType, so this one is fresh.
    /// </summary>
    [ComImport, Guid("6E680284-1C26-41AD-820B-D69434CC2ACA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ProximitySensorHwType
    {
    }
}
