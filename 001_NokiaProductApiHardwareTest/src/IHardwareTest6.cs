namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// SelfTest, AmbientLightSensor, AccessoryMode and FmTransmitter return newer interfaces than in
    /// IHardwareTest5. Getters and return types are as HardwareTestClass implements them, in its order;
    /// the class gives no DispIds for them, so none are declared. The files give no Guid for
    /// IHardwareTest6, so this one is fresh.
    /// </summary>
    [ComImport, Guid("F5DBF0D9-1791-45D4-93F2-056BE2B0AE5C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IHardwareTest6
    {
        ISelfTest3 SelfTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        CurrentMeasurement CurrentMeasurement { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IAmbientLightSensor2 AmbientLightSensor { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IMmcTest2 MmcTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        SimStatus SimStatus { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IBottomConnectorTest2 BottomConnectorTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IAccessoryMode3 AccessoryMode { [return: MarshalAs(UnmanagedType.Interface)] get; }
        Compass Compass { [return: MarshalAs(UnmanagedType.Interface)] get; }
        Vibra Vibra { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IFmRadio2 FmRadio { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IrdaStressTest IrdaStressTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        BootMode BootMode { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IFmTransmitter2 FmTransmitter { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
