namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Adds FmTransmitter; MmcTest, BottomConnectorTest, AccessoryMode and FmRadio return newer
    /// interfaces under the same names. Getters and return types are as HardwareTestClass implements
    /// them, in its order; the class gives no DispIds for them, so none are declared. The files give no
    /// Guid for IHardwareTest5, so this one is fresh.
    /// </summary>
    [ComImport, Guid("07AC8528-AC60-428B-8A97-1FE162C50F09"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IHardwareTest5
    {
        SelfTest SelfTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        CurrentMeasurement CurrentMeasurement { [return: MarshalAs(UnmanagedType.Interface)] get; }
        AmbientLightSensor AmbientLightSensor { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IMmcTest2 MmcTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        SimStatus SimStatus { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IBottomConnectorTest2 BottomConnectorTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IAccessoryMode2 AccessoryMode { [return: MarshalAs(UnmanagedType.Interface)] get; }
        Compass Compass { [return: MarshalAs(UnmanagedType.Interface)] get; }
        Vibra Vibra { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IFmRadio2 FmRadio { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IrdaStressTest IrdaStressTest { [return: MarshalAs(UnmanagedType.Interface)] get; }
        BootMode BootMode { [return: MarshalAs(UnmanagedType.Interface)] get; }
        FmTransmitter FmTransmitter { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
