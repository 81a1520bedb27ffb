namespace Nokia.ProductApi.HardwareTest
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes `new HardwareTestClass()` create the registered native
    /// coclass through COM rather than allocate a plain managed object, and FCanCreate marks the
    /// coclass as creatable in its type library. ClassInterfaceType.None means no class interface
    /// is generated, so none of the properties below can be reached on a variable typed as
    /// HardwareTestClass; every one is an explicit interface member and needs a cast first.
    /// IHardwareTest and HardwareTest are listed here but get no explicit members in this class.
    /// </summary>
    [ComImport, Guid("48232B49-BBFC-4CCD-BBCC-B2EA7D7A5094"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class HardwareTestClass : IHardwareTest, HardwareTest, IHardwareTest2, IHardwareTest3, IHardwareTest4, IHardwareTest5, IHardwareTest6, IHardwareTest7, IHardwareTest8, IHardwareTest9
    {
        /// <summary>
        /// The IHardwareTest2 block holds ten getters. MarshalAs(UnmanagedType.Interface) on each
        /// return value means the native side hands back an interface pointer, and the runtime
        /// wraps it in a managed object typed as the declared return type. A caller holding
        /// IHardwareTest2 reads, for example, `((IHardwareTest2)obj).Compass` and gets a Compass
        /// reference without any managed code running in between.
        /// </summary>
        extern SelfTest IHardwareTest2.SelfTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern CurrentMeasurement IHardwareTest2.CurrentMeasurement { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern AmbientLightSensor IHardwareTest2.AmbientLightSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern MmcTest IHardwareTest2.MmcTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SimStatus IHardwareTest2.SimStatus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern BottomConnectorTest IHardwareTest2.BottomConnectorTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern AccessoryMode IHardwareTest2.AccessoryMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Compass IHardwareTest2.Compass { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Vibra IHardwareTest2.Vibra { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern FmRadio IHardwareTest2.FmRadio { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The IHardwareTest3 block repeats the ten IHardwareTest2 getters with the same return
        /// types and adds IrdaStressTest, giving eleven. Because these are explicit
        /// implementations, IHardwareTest2.SelfTest and IHardwareTest3.SelfTest are two separate
        /// members, and each is dispatched through its own interface.
        /// </summary>
        extern SelfTest IHardwareTest3.SelfTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern CurrentMeasurement IHardwareTest3.CurrentMeasurement { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern AmbientLightSensor IHardwareTest3.AmbientLightSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern MmcTest IHardwareTest3.MmcTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SimStatus IHardwareTest3.SimStatus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern BottomConnectorTest IHardwareTest3.BottomConnectorTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern AccessoryMode IHardwareTest3.AccessoryMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Compass IHardwareTest3.Compass { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Vibra IHardwareTest3.Vibra { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern FmRadio IHardwareTest3.FmRadio { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// IrdaStressTest first appears here. From this point each later interface version carries
        /// it too, so callers on IHardwareTest3 or newer can reach it.
        /// </summary>
        extern IrdaStressTest IHardwareTest3.IrdaStressTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The IHardwareTest4 block keeps all eleven IHardwareTest3 getters and their return types
        /// unchanged, adding BootMode for a total of twelve. To expose a new getter, declare it in
        /// every interface block whose interface defines it; a getter placed in only one block is
        /// reachable only through that one interface.
        /// </summary>
        extern SelfTest IHardwareTest4.SelfTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern CurrentMeasurement IHardwareTest4.CurrentMeasurement { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern AmbientLightSensor IHardwareTest4.AmbientLightSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern MmcTest IHardwareTest4.MmcTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SimStatus IHardwareTest4.SimStatus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern BottomConnectorTest IHardwareTest4.BottomConnectorTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern AccessoryMode IHardwareTest4.AccessoryMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Compass IHardwareTest4.Compass { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Vibra IHardwareTest4.Vibra { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern FmRadio IHardwareTest4.FmRadio { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IrdaStressTest IHardwareTest4.IrdaStressTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// BootMode is new in IHardwareTest4 and stays in every later block with the same BootMode
        /// return type through IHardwareTest9.
        /// </summary>
        extern BootMode IHardwareTest4.BootMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The IHardwareTest5 block is the first to change return types as well as add a member.
        /// MmcTest, BottomConnectorTest, AccessoryMode and FmRadio now return IMmcTest2,
        /// IBottomConnectorTest2, IAccessoryMode2 and IFmRadio2. FmTransmitter is added, for
        /// thirteen getters. The type a caller gets depends on the interface it casts to. Casting
        /// to IHardwareTest4 and reading MmcTest yields a MmcTest, while casting the same object to
        /// IHardwareTest5 yields an IMmcTest2.
        /// </summary>
        extern SelfTest IHardwareTest5.SelfTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern CurrentMeasurement IHardwareTest5.CurrentMeasurement { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern AmbientLightSensor IHardwareTest5.AmbientLightSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The declared return type must match what the interface's own definition declares for
        /// this property, or the compiler rejects the explicit implementation. Any change to a
        /// return type here has to be made in that interface definition too.
        /// </summary>
        extern IMmcTest2 IHardwareTest5.MmcTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SimStatus IHardwareTest5.SimStatus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IBottomConnectorTest2 IHardwareTest5.BottomConnectorTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAccessoryMode2 IHardwareTest5.AccessoryMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Compass IHardwareTest5.Compass { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Vibra IHardwareTest5.Vibra { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IFmRadio2 IHardwareTest5.FmRadio { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IrdaStressTest IHardwareTest5.IrdaStressTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern BootMode IHardwareTest5.BootMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FmTransmitter first appears in IHardwareTest5 with type FmTransmitter. From
        /// IHardwareTest6 onward it returns IFmTransmitter2.
        /// </summary>
        extern FmTransmitter IHardwareTest5.FmTransmitter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The IHardwareTest6 block keeps the thirteen IHardwareTest5 members and changes four
        /// return types. SelfTest becomes ISelfTest3, AmbientLightSensor becomes
        /// IAmbientLightSensor2, AccessoryMode moves on to IAccessoryMode3 and FmTransmitter
        /// becomes IFmTransmitter2. CurrentMeasurement, SimStatus, Compass, Vibra, IrdaStressTest
        /// and BootMode keep the same types they have had since they first appeared.
        /// </summary>
        extern ISelfTest3 IHardwareTest6.SelfTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern CurrentMeasurement IHardwareTest6.CurrentMeasurement { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAmbientLightSensor2 IHardwareTest6.AmbientLightSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IMmcTest2 IHardwareTest6.MmcTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SimStatus IHardwareTest6.SimStatus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IBottomConnectorTest2 IHardwareTest6.BottomConnectorTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAccessoryMode3 IHardwareTest6.AccessoryMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Compass IHardwareTest6.Compass { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Vibra IHardwareTest6.Vibra { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IFmRadio2 IHardwareTest6.FmRadio { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IrdaStressTest IHardwareTest6.IrdaStressTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern BootMode IHardwareTest6.BootMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IFmTransmitter2 IHardwareTest6.FmTransmitter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The IHardwareTest7 block declares the same thirteen names with the same return types as
        /// IHardwareTest6, one for one. It exists only so that casts to IHardwareTest7 have
        /// implementations to dispatch to.
        /// </summary>
        extern ISelfTest3 IHardwareTest7.SelfTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern CurrentMeasurement IHardwareTest7.CurrentMeasurement { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAmbientLightSensor2 IHardwareTest7.AmbientLightSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IMmcTest2 IHardwareTest7.MmcTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SimStatus IHardwareTest7.SimStatus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IBottomConnectorTest2 IHardwareTest7.BottomConnectorTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAccessoryMode3 IHardwareTest7.AccessoryMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Compass IHardwareTest7.Compass { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Vibra IHardwareTest7.Vibra { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IFmRadio2 IHardwareTest7.FmRadio { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IrdaStressTest IHardwareTest7.IrdaStressTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern BootMode IHardwareTest7.BootMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IFmTransmitter2 IHardwareTest7.FmTransmitter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The IHardwareTest8 block repeats the IHardwareTest7 getters and types and adds
        /// FingerPrintSensor, making fourteen.
        /// </summary>
        extern ISelfTest3 IHardwareTest8.SelfTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern CurrentMeasurement IHardwareTest8.CurrentMeasurement { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAmbientLightSensor2 IHardwareTest8.AmbientLightSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IMmcTest2 IHardwareTest8.MmcTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SimStatus IHardwareTest8.SimStatus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IBottomConnectorTest2 IHardwareTest8.BottomConnectorTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAccessoryMode3 IHardwareTest8.AccessoryMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Compass IHardwareTest8.Compass { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Vibra IHardwareTest8.Vibra { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IFmRadio2 IHardwareTest8.FmRadio { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IrdaStressTest IHardwareTest8.IrdaStressTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern BootMode IHardwareTest8.BootMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IFmTransmitter2 IHardwareTest8.FmTransmitter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FingerPrintSensor is reachable only through IHardwareTest8 and IHardwareTest9. A caller
        /// holding any earlier interface has no member for it and must cast up to read it.
        /// </summary>
        extern FingerPrintSensor IHardwareTest8.FingerPrintSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The IHardwareTest9 block is the widest, with fifteen getters: everything in
        /// IHardwareTest8 plus ProximitySensor. Code that needs every test area in one interface
        /// should cast to IHardwareTest9.
        /// </summary>
        extern ISelfTest3 IHardwareTest9.SelfTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern CurrentMeasurement IHardwareTest9.CurrentMeasurement { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAmbientLightSensor2 IHardwareTest9.AmbientLightSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IMmcTest2 IHardwareTest9.MmcTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SimStatus IHardwareTest9.SimStatus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IBottomConnectorTest2 IHardwareTest9.BottomConnectorTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAccessoryMode3 IHardwareTest9.AccessoryMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Compass IHardwareTest9.Compass { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Vibra IHardwareTest9.Vibra { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IFmRadio2 IHardwareTest9.FmRadio { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IrdaStressTest IHardwareTest9.IrdaStressTest { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern BootMode IHardwareTest9.BootMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IFmTransmitter2 IHardwareTest9.FmTransmitter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern FingerPrintSensor IHardwareTest9.FingerPrintSensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// ProximitySensor is declared only in the IHardwareTest9 block, so it is the one getter
        /// here with a single way in, the IHardwareTest9 cast.
        /// </summary>
        extern ProximitySensor IHardwareTest9.ProximitySensor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
