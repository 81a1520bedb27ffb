namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Adds IrdaStressTest to the getters of IHardwareTest2. Getters and return types are as
    /// HardwareTestClass implements them, in its order; the class gives no DispIds for them, so none
    /// are declared. The files give no Guid for IHardwareTest3, so this one is fresh.
    /// </summary>
    [ComImport, Guid("8AA8E5F8-7722-4991-896F-E739FE341CD4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IHardwareTest3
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
    }
}
