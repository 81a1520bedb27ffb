namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// First proximity sensor interface: test, read, and configure. Members and DispIds are those
    /// ProximitySensorClass and IProximitySensor3 give for the same slots. The files give no Guid for
    /// IProximitySensor, so this one is fresh.
    /// </summary>
    [ComImport, Guid("40DAB499-7E21-4EF2-BA02-038832080DBF"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IProximitySensor
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProximitySensorTestResults Test();
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProximitySensorValues Read();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProximitySensorConfigurations CreateSensorConfigurations();
        [DispId(4)]
        void Configure([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);
    }
}
