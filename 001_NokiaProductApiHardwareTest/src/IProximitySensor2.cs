namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Read returns IProximitySensorValues2 from here on, and calibration is added. Members and DispIds
    /// are those ProximitySensorClass and IProximitySensor3 give for the same slots. The files give no
    /// Guid for IProximitySensor2, so this one is fresh.
    /// </summary>
    [ComImport, Guid("1625F6E3-0512-4412-8FD5-4C1D387CAFB9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IProximitySensor2
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProximitySensorTestResults Test();
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProximitySensorValues2 Read();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProximitySensorConfigurations CreateSensorConfigurations();
        [DispId(4)]
        void Configure([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProximitySensorValues2 CreateSensorValues();
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProximitySensorValues2 Calibrate([In, MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);
    }
}
