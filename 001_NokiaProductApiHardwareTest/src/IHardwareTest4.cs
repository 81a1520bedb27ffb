namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Adds BootMode to the getters of IHardwareTest3. Getters and return types are as
    /// HardwareTestClass implements them, in its order; the class gives no DispIds for them, so none
    /// are declared. The files give no Guid for IHardwareTest4, so this one is fresh.
    /// </summary>
    [ComImport, Guid("2ECA7281-8BDF-45D7-871F-9BA3038210D1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IHardwareTest4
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
        IrdaStressTest IrdaStressTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        BootMode BootMode { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
