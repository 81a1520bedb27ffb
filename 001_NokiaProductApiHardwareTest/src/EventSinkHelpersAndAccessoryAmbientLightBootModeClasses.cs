/*
 * Declares managed interop types for hardware-test COM components: sink-helper classes that
 * receive COM events, and coclass wrappers for accessory mode, ambient light sensor calibration
 * and readings, and boot mode. The ComImport wrappers have no managed bodies. The runtime forwards
 * each extern member to the COM object whose class Guid is given, and DispId values identify
 * members for late-bound dispatch. Sinks carry a public cookie, and the compass sink also holds
 * delegate fields that its event methods invoke only when they are non-null. Numbered interface
 * versions are implemented side by side, so one object serves callers of any version.
 */
namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Implements its event interface without adding any handler delegates, so the only state it
    /// holds is the cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IIrdaStressTestEvents_SinkHelper : _IIrdaStressTestEvents {
        /// <summary>
        /// Public so the code that attaches this sink can record a value in it; it stays zero until
        /// then.
        /// </summary>
        public int m_dwCookie;

        internal _IIrdaStressTestEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Like the IrDA sink, this one holds no delegates and keeps only the cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IPullupResistorCalibrationEvents_SinkHelper : _IPullupResistorCalibrationEvents {
        public int m_dwCookie;

        internal _IPullupResistorCalibrationEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Another delegate-free sink whose only state is the zero-initialised cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IMmcTestEvents_SinkHelper : _IMmcTestEvents {
        public int m_dwCookie;

        internal _IMmcTestEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ICompassCalibrationEvents_SinkHelper : _ICompassCalibrationEvents {
        /// <summary>
        /// These two delegates are the only route from COM events to managed handlers; either may
        /// be left null.
        /// </summary>
        public _ICompassCalibrationEvents_OnCalibrationStartedEventHandler m_OnCalibrationStartedDelegate;
        public _ICompassCalibrationEvents_OnCalibrationCompletedEventHandler m_OnCalibrationCompletedDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The null check means an event raised before any handler is assigned is dropped instead
        /// of throwing.
        /// </summary>
        public void OnCalibrationStarted() {
            if (m_OnCalibrationStartedDelegate != null) {
                m_OnCalibrationStartedDelegate();
            }
        }

        /// <summary>
        /// The status from the COM source is handed to the handler unchanged.
        /// </summary>
        public void OnCalibrationCompleted(EnumCompassCalibrationStatus status) {
            if (m_OnCalibrationCompletedDelegate != null) {
                m_OnCalibrationCompletedDelegate(status);
            }
        }

        internal _ICompassCalibrationEvents_SinkHelper() {
            m_dwCookie = 0;
            // Both delegates start null, so nothing runs until a caller assigns a handler.
            m_OnCalibrationStartedDelegate = null;
            m_OnCalibrationCompletedDelegate = null;
        }
    }

    /// <summary>
    /// Holds the cookie only, with no handler delegates.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IVibraEvents_SinkHelper : _IVibraEvents {
        public int m_dwCookie;

        internal _IVibraEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// The Guid selects the COM class to create; the source-interface string lists event interfaces
    /// separated by null characters and ends with a double null.
    /// </summary>
    [Guid("D880081D-41EF-44CA-BB2C-AF58A3513F11")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IAccessoryModeEvents\0\0")]
    [ComImport]
    public class AccessoryModeClass : IAccessoryMode, AccessoryMode, _IAccessoryModeEvents_Event, IAccessoryMode2, IAccessoryMode3, IAccessoryMode4 {
        // Methods
        [DispId(2)]
        public virtual extern void SetTestMode([In] EnumAccessoryTestMode eTestMode);
        [DispId(3)]
        public virtual extern void StartHookIndications();
        [DispId(1)]
        public virtual extern int GetAccessoryMode();
        [DispId(5)]
        public virtual extern void StopHookIndications();
        /// <summary>
        /// Each numbered interface repeats the earlier members, and these explicit implementations
        /// map every version onto the same COM object. HookIndicationReceived is reachable only
        /// through one of these interfaces, because the class has no public form of it.
        /// </summary>
        extern int IAccessoryMode2.GetAccessoryMode();
        extern void IAccessoryMode2.SetTestMode([In] EnumAccessoryTestMode eTestMode);
        extern void IAccessoryMode2.StartHookIndications();
        extern EnumHookIndicationState IAccessoryMode2.HookIndicationReceived { get; }
        extern void IAccessoryMode2.StopHookIndications();
        /// <summary>
        /// Test and ReadLineState are public here and are repeated explicitly for IAccessoryMode3
        /// and IAccessoryMode4 below.
        /// </summary>
        public virtual extern void Test([In] EnumAccessoryTestAction eTestAction);
        public virtual extern EnumAccessoryLineState ReadLineState([In] EnumAccessoryLine eLine);
        extern int IAccessoryMode3.GetAccessoryMode();
        extern void IAccessoryMode3.SetTestMode([In] EnumAccessoryTestMode eTestMode);
        extern void IAccessoryMode3.StartHookIndications();
        extern EnumHookIndicationState IAccessoryMode3.HookIndicationReceived { get; }
        extern void IAccessoryMode3.StopHookIndications();
        extern void IAccessoryMode3.Test([In] EnumAccessoryTestAction eTestAction);
        extern EnumAccessoryLineState IAccessoryMode3.ReadLineState([In] EnumAccessoryLine eLine);
        public virtual extern int CalibrateCompositeVideoCable();
        extern int IAccessoryMode4.GetAccessoryMode();
        extern void IAccessoryMode4.SetTestMode([In] EnumAccessoryTestMode eTestMode);
        extern void IAccessoryMode4.StartHookIndications();
        extern EnumHookIndicationState IAccessoryMode4.HookIndicationReceived { get; }
        extern void IAccessoryMode4.StopHookIndications();
        extern void IAccessoryMode4.Test([In] EnumAccessoryTestAction eTestAction);
        extern EnumAccessoryLineState IAccessoryMode4.ReadLineState([In] EnumAccessoryLine eLine);
        extern int IAccessoryMode4.CalibrateCompositeVideoCable();
        public virtual extern void SetAccessoryConnectionState([In] EnumAccessoryConnectionState eAccessoryConnectionState, [In] EnumAccessoryConnectorType eAccessoryConnectorType);
    }

    /// <summary>
    /// Two Calibrate overloads coexist. The parameterless one returns nothing, while the other
    /// takes reference values and returns a values object.
    /// </summary>
    [Guid("F9209A8D-8ECC-492E-8E71-2732E68E1304")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IAmbientLightSensorCalibrationEvents\0\0")]
    [ComImport]
    public class AmbientLightSensorCalibrationClass : IAmbientLightSensorCalibration, AmbientLightSensorCalibration, _IAmbientLightSensorCalibrationEvents_Event, IAmbientLightSensorCalibration2 {
        // Methods
        [DispId(2)]
        public virtual extern void Stop();
        [DispId(3)]
        public virtual extern void Calibrate();
        [DispId(4)]
        public virtual extern void Write();
        [DispId(1)]
        public virtual extern void Start();
        [DispId(8)]
        public virtual extern void WriteCorrectionCoefficient(int lCCValue);
        /// <summary>
        /// Values objects move in and out as COM interfaces, so each call hands back a reference to
        /// a COM object rather than a managed copy.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AmbientLightSensorValues ReadReferenceValues();
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AmbientLightSensorValues Calibrate([In] [MarshalAs(UnmanagedType.Interface)] AmbientLightSensorValues pIReferenceValues);
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AmbientLightSensorValues ReadSensorValues();
        public virtual extern void WriteSensorValues([In] [MarshalAs(UnmanagedType.Interface)] AmbientLightSensorValues pIAmbientLightSensorValues);
        /// <summary>
        /// Gives a values object that can be filled through AddValue and then passed to Calibrate
        /// or WriteSensorValues.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AmbientLightSensorValues CreateSensorValues();
    }

    [Guid("001DD32E-B2B9-4444-8212-EE63A5F98EEE")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IAmbientLightSensorEvents\0\0")]
    [ComImport]
    public class AmbientLightSensorClass : IAmbientLightSensor, AmbientLightSensor, _IAmbientLightSensorEvents_Event, IAmbientLightSensor2 {
        // Properties
        extern IPullupResistorCalibration2 IAmbientLightSensor2.PullupResistorCalibration { [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IAmbientLightSensorCalibration2 IAmbientLightSensor2.AmbientLightSensorCalibration { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// GetEnumerator carries DispId -4, the standard COM new-enum member. Its custom marshaler
    /// turns the returned COM enumerator into an IEnumerator, which lets foreach walk the stored
    /// values.
    /// </summary>
    [Guid("36B61A49-0056-4D1F-8429-6623DD5356B1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AmbientLightSensorValuesClass : IAmbientLightSensorValues, AmbientLightSensorValues, IEnumerable {
        // Methods
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// AddValue stores an int under an EnumAmbientLightSensorValue key.
        /// </summary>
        [DispId(1610743811)]
        public virtual extern void AddValue([In] EnumAmbientLightSensorValue eValueType, [In] int lValue);
        /// <summary>
        /// FindValue retrieves an entry by the same key type that AddValue uses.
        /// </summary>
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AmbientLightSensorValue FindValue([In] EnumAmbientLightSensorValue eValueType);
    }

    /// <summary>
    /// Read returns an EnumBootMode, the type Write accepts, so a mode read back can be compared
    /// directly with the one written.
    /// </summary>
    [Guid("81CB83E0-4038-4F4B-AF63-70690E6D0ADA")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IBootModeEvents\0\0")]
    [ComImport]
    public class BootModeClass : IBootMode, BootMode, _IBootModeEvents_Event {
        // Methods
        [DispId(1)]
        public virtual extern void Write([In] EnumBootMode eBootMode);
        [DispId(2)]
        public virtual extern EnumBootMode Read();
    }
}
