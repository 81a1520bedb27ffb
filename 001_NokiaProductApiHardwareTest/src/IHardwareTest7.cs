namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The same getters and return types as IHardwareTest6, under its own Guid. Getters and return
    /// types are as HardwareTestClass implements them, in its order; the class gives no DispIds for
    /// them, so none are declared. The files give no Guid for IHardwareTest7, so this one is fresh.
    /// </summary>
    [ComImport, Guid("2331CA15-E561-4BE9-B859-FD52822EFE90"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IHardwareTest7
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
