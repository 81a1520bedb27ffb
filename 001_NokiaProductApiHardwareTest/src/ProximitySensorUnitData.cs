namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unit data of the proximity sensor, as _IProximitySensorEvents.OnUnitData delivers it. No file
    /// reads a member of it and no class in the files implements it, so it declares none. The files
    /// give no Guid for ProximitySensorUnitData, so this one is fresh.
    /// </summary>
    [ComImport, Guid("FAFBD4A1-B436-4A24-927C-0B2A46CAA3D4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ProximitySensorUnitData
    {
    }
}
