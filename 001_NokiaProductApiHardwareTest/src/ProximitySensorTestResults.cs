namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Results of a proximity sensor test, as IProximitySensor.Test returns them and
    /// _IProximitySensorEvents.OnData delivers them. No file reads a member of it and no class in the
    /// files implements it, so it declares none. The files give no Guid for ProximitySensorTestResults,
    /// so this one is fresh.
    /// </summary>
    [ComImport, Guid("536AB3A5-0DF2-4E26-86AF-6E83942C783C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ProximitySensorTestResults
    {
    }
}
