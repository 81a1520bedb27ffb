namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The ten component getters of the first version. Getters and return types are as
    /// HardwareTestClass implements them, in its order; the class gives no DispIds for them, so none
    /// are declared. The files give no Guid for IHardwareTest2, so this one is fresh.
    /// </summary>
    [ComImport, Guid("1DAAB85E-4219-4F09-9DDE-99D5D30A7A9C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IHardwareTest2
    {
        SelfTest SelfTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        CurrentMeasurement CurrentMeasurement { [return: MarshalAs(UnmanagedType.Interface)] get; }
        AmbientLightSensor AmbientLightSensor { [return: MarshalAs(UnmanagedType.Interface)] get; }
        MmcTest MmcTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        SimStatus SimStatus { [return: MarshalAs(UnmanagedType.Interface)] get; }
        BottomConnectorTest BottomConnectorTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        AccessoryMode AccessoryMode { [return: MarshalAs(UnmanagedType.Interface)] get; }
        Compass Compass { [return: MarshalAs(UnmanagedType.Interface)] get; }
        Vibra Vibra { [return: MarshalAs(UnmanagedType.Interface)] get; }
        FmRadio FmRadio { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
