/*
 * Wraps a COM proximity-sensor object so managed code can test, read, configure, calibrate and
 * tune it. Every member is extern with no body: the runtime creates the COM object from the class
 * GUID and forwards each call to it. Interface-typed arguments and results cross as COM interface
 * pointers. The same operations are declared again for each of the versioned interfaces
 * IProximitySensor2 to IProximitySensor7, so a call made through any of them reaches that
 * interface on the same object. CreateSensorConfigurations and CreateSensorValues return the types
 * that Configure and Calibrate take.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with ClassInterfaceType.None means no class interface is generated, so clients
    /// reach the object only through the interfaces listed. ComSourceInterfaces takes event
    /// interface names separated by nulls and ending in a double null, and here it names one. The
    /// runtime uses that interface to connect the OnData and OnUnitData events to the COM object's
    /// outgoing calls. FCanCreate marks the type library class as creatable.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IProximitySensorEvents\0\0"), Guid("6447B634-7D48-42C1-8C1F-168DA9A00328"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ProximitySensorClass : IProximitySensor, ProximitySensor, _IProximitySensorEvents_Event, IProximitySensor2, IProximitySensor3, IProximitySensor4, IProximitySensor5, IProximitySensor6, IProximitySensor7
    {
        /// <summary>
        /// Adding or removing a handler goes through the runtime's connection-point support for the
        /// event interface named above; no managed backing field holds the handlers.
        /// </summary>
        public virtual extern event _IProximitySensorEvents_OnDataEventHandler OnData;
        public virtual extern event _IProximitySensorEvents_OnUnitDataEventHandler OnUnitData;
        /// <summary>
        /// DispIds 1 to 4 on these four members give their numbers for late-bound IDispatch calls;
        /// the explicit versions below carry none.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProximitySensorTestResults Test();

        /// <summary>
        /// Returns ProximitySensorValues, while Read on IProximitySensor2 and later returns
        /// IProximitySensorValues2; because the two differ only in return type, C# needs the later
        /// ones implemented explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProximitySensorValues Read();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProximitySensorConfigurations CreateSensorConfigurations();

        /// <summary>
        /// Takes the same interface type that CreateSensorConfigurations returns; In marks the
        /// pointer as passed to the COM side only, with nothing copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Configure([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);

        /// <summary>
        /// Explicit implementations for IProximitySensor2: a call through that interface reference
        /// uses that interface's own slot on the COM object, not the public members above. Each
        /// later interface repeats its whole member set the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorTestResults IProximitySensor2.Test();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor2.Read();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorConfigurations IProximitySensor2.CreateSensorConfigurations();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor2.Configure([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);

        /// <summary>
        /// CreateSensorValues and Calibrate appear here as public members, so they serve any
        /// interface whose matching member is not implemented explicitly in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IProximitySensorValues2 CreateSensorValues();

        /// <summary>
        /// Takes and returns IProximitySensorValues2, which ProximitySensorValuesClass implements,
        /// so such an object can be passed in as the calibration values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IProximitySensorValues2 Calibrate([In, MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);

        /// <summary>
        /// IProximitySensor3 restates the IProximitySensor2 set with no new member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorTestResults IProximitySensor3.Test();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor3.Read();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorConfigurations IProximitySensor3.CreateSensorConfigurations();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor3.Configure([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor3.CreateSensorValues();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor3.Calibrate([In, MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);

        /// <summary>
        /// The LED id and int threshold are passed by value; no managed code checks the threshold
        /// before it is forwarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);

        /// <summary>
        /// IProximitySensor4 restates the earlier set and adds WriteThreshold.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorTestResults IProximitySensor4.Test();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor4.Read();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorConfigurations IProximitySensor4.CreateSensorConfigurations();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor4.Configure([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor4.CreateSensorValues();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor4.Calibrate([In, MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor4.WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);

        /// <summary>
        /// IProximitySensor5 restates the IProximitySensor4 set and adds the ServerType property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorTestResults IProximitySensor5.Test();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor5.Read();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorConfigurations IProximitySensor5.CreateSensorConfigurations();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor5.Configure([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor5.CreateSensorValues();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor5.Calibrate([In, MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor5.WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);

        /// <summary>
        /// ServerType has no public form and is implemented explicitly only for IProximitySensor5,
        /// 6 and 7, so it can be read or set only after a cast to one of them. Each accessor is a
        /// separate COM call.
        /// </summary>
        extern EnumProximitySensorServerType IProximitySensor5.ServerType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Public form of ReadHwType, used by any interface that does not have it implemented
        /// explicitly below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProximitySensorHwType ReadHwType();

        /// <summary>
        /// IProximitySensor6 restates the IProximitySensor5 set and adds ReadHwType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorTestResults IProximitySensor6.Test();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor6.Read();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorConfigurations IProximitySensor6.CreateSensorConfigurations();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor6.Configure([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor6.CreateSensorValues();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor6.Calibrate([In, MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor6.WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);

        extern EnumProximitySensorServerType IProximitySensor6.ServerType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorHwType IProximitySensor6.ReadHwType();

        /// <summary>
        /// The flag is passed through unchanged; what it changes about the read is decided by the
        /// COM object, not by this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IProximitySensorValues2 Read2([In] bool bConfigureCheck);

        /// <summary>
        /// IProximitySensor7 restates every earlier member, Read2 included.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorTestResults IProximitySensor7.Test();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor7.Read();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorConfigurations IProximitySensor7.CreateSensorConfigurations();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor7.Configure([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor7.CreateSensorValues();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor7.Calibrate([In, MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProximitySensor7.WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);

        extern EnumProximitySensorServerType IProximitySensor7.ServerType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ProximitySensorHwType IProximitySensor7.ReadHwType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IProximitySensorValues2 IProximitySensor7.Read2([In] bool bConfigureCheck);

        /// <summary>
        /// Subscribe and Unsubscribe are plain forwarded calls with no arguments or result; nothing
        /// in this class ties them to the OnData or OnUnitData handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeForNotifications();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeForNotifications();
    }
}
