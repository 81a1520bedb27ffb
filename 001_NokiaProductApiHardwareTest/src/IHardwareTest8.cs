namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Adds FingerPrintSensor to the getters of IHardwareTest7. Getters and return types are as
    /// HardwareTestClass implements them, in its order; the class gives no DispIds for them, so none
    /// are declared. The files give no Guid for IHardwareTest8, so this one is fresh.
    /// </summary>
    [ComImport, Guid("ED5462AB-7033-4E5E-A2BF-8D44E324B718"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IHardwareTest8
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
        FingerPrintSensor FingerPrintSensor { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
