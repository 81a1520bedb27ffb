/*
 * Declares managed views of COM interfaces that drive device test features: accessory test modes
 * and hook indications, ambient light sensor calibration, boot mode, bottom connector tests and a
 * compass. No member has a body; each is marked InternalCall, so the runtime forwards the call to
 * the COM object behind the reference. The IAccessoryMode and IBottomConnectorTest families grow
 * by number, and each later interface restates the members of the one before in DispId order,
 * under its own GUID. Data moves through collection objects: factory and read methods return
 * collections of the same types that Run, Execute, GetResults, Calibrate and WriteSensorValues
 * take.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System;

    /// <summary>
    /// COM interface for accessory test control. The GUID identifies the interface to the COM
    /// runtime, so it must match the registered type library exactly. TypeLibType sets the
    /// dual and dispatchable flags: the interface is reached through its vtable in declaration
    /// order and also through IDispatch by DispId.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("65C269AA-264F-4A2E-B78C-675B7CFAE348"), System.Runtime.InteropServices.ComImport]
    public interface IAccessoryMode
    {
        /// <summary>
        /// Returns a plain int, not an enum, so the caller interprets the mode value. No member in
        /// this file sets PreserveSig, so for every method a failing HRESULT from the COM object is
        /// thrown as an exception, and the returned value comes from the method's retval parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetAccessoryMode();
        /// <summary>
        /// The enum is passed by value as its underlying integer, so a value outside the declared
        /// members is not rejected on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTestMode([System.Runtime.InteropServices.In] EnumAccessoryTestMode eTestMode);
        /// <summary>
        /// Start and stop are separate calls and nothing here pairs them. A caller that starts
        /// indications must call StopHookIndications itself, including on an exception path.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartHookIndications();
        /// <summary>
        /// DispId 4 is skipped. This interface has no slot for the HookIndicationReceived property
        /// that IAccessoryMode2 and later declare at DispId 4, so reading it needs a cast to one of
        /// those.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopHookIndications();
    }

    /// <summary>
    /// Separate interface with its own GUID, not derived from IAccessoryMode. Casting a COM object
    /// to it triggers QueryInterface and throws InvalidCastException if the object lacks this GUID.
    /// The vtable of a ComImport interface is built only from the members it declares, so the
    /// shared members are restated here and must keep this order.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("399A1D3F-5817-4083-8DE4-BB28BE5D1446"), System.Runtime.InteropServices.ComImport]
    public interface IAccessoryMode2
    {
        /// <summary>
        /// Same DispId and signature as in IAccessoryMode. Its vtable position comes from
        /// declaration order, so it is the first slot after those inherited from IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetAccessoryMode();
        [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTestMode([System.Runtime.InteropServices.In] EnumAccessoryTestMode eTestMode);
        [System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartHookIndications();
        /// <summary>
        /// A get-only property takes one vtable slot, its getter, placed between
        /// StartHookIndications and StopHookIndications. Moving it would shift StopHookIndications
        /// and every later member into the wrong slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        EnumHookIndicationState HookIndicationReceived { [System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        [System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopHookIndications();
        /// <summary>
        /// Returns nothing. A failing action surfaces only as an exception from the HRESULT
        /// conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Test([System.Runtime.InteropServices.In] EnumAccessoryTestAction eTestAction);
        /// <summary>
        /// Reads one line per call, so sampling several lines takes one call per EnumAccessoryLine
        /// value. The returned state is not checked against the enum's members on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        EnumAccessoryLineState ReadLineState([System.Runtime.InteropServices.In] EnumAccessoryLine eLine);
    }

    /// <summary>
    /// Restates the seven members of IAccessoryMode2 in the same order so that their slots line up
    /// with that interface, then adds one member at DispId 8.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("6F0BF211-0E18-4167-A35F-17D642356D36"), System.Runtime.InteropServices.ComImport]
    public interface IAccessoryMode3
    {
        [System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetAccessoryMode();
        [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTestMode([System.Runtime.InteropServices.In] EnumAccessoryTestMode eTestMode);
        [System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartHookIndications();
        [System.Runtime.InteropServices.DispId(4)]
        EnumHookIndicationState HookIndicationReceived { [System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        [System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopHookIndications();
        [System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Test([System.Runtime.InteropServices.In] EnumAccessoryTestAction eTestAction);
        [System.Runtime.InteropServices.DispId(7), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        EnumAccessoryLineState ReadLineState([System.Runtime.InteropServices.In] EnumAccessoryLine eLine);
        /// <summary>
        /// A calibration failure that the object reports through the HRESULT arrives as an
        /// exception. The returned int is whatever the COM method places in its retval.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CalibrateCompositeVideoCable();
    }

    /// <summary>
    /// Extends the layout of IAccessoryMode3 by one slot. SetAccessoryConnectionState is reachable
    /// only after a cast to this interface, and that cast fails on an object that implements only
    /// earlier versions.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("E3F7BFAB-7FEC-42D1-93D9-3BD95922E26A"), System.Runtime.InteropServices.ComImport]
    public interface IAccessoryMode4
    {
        [System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetAccessoryMode();
        [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTestMode([System.Runtime.InteropServices.In] EnumAccessoryTestMode eTestMode);
        [System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartHookIndications();
        [System.Runtime.InteropServices.DispId(4)]
        EnumHookIndicationState HookIndicationReceived { [System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        [System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopHookIndications();
        [System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Test([System.Runtime.InteropServices.In] EnumAccessoryTestAction eTestAction);
        [System.Runtime.InteropServices.DispId(7), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        EnumAccessoryLineState ReadLineState([System.Runtime.InteropServices.In] EnumAccessoryLine eLine);
        [System.Runtime.InteropServices.DispId(8), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CalibrateCompositeVideoCable();
        /// <summary>
        /// Both arguments go in one call, state first and connector type second, matching the COM
        /// parameter order. Each is passed by value as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAccessoryConnectionState([System.Runtime.InteropServices.In] EnumAccessoryConnectionState eAccessoryConnectionState, [System.Runtime.InteropServices.In] EnumAccessoryConnectorType eAccessoryConnectorType);
    }

    /// <summary>
    /// COM collection of ambient light sensor values. TypeLibType adds the non-extensible
    /// flag to dual and dispatchable, so late-bound callers cannot add members at run time.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("C3908E83-8406-4072-8BF1-4F925C4AAD98"), System.Runtime.InteropServices.ComImport]
    public interface IAmbientLightSensorValues : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the id COM reserves for the new-enumerator member, which lets late-bound
        /// callers enumerate the collection. The custom marshaler turns the IEnumVARIANT returned
        /// by the object into a managed IEnumerator, so foreach works. The CustomMarshalers
        /// assembly named in the string must load at run time or the call fails. The new keyword
        /// hides IEnumerable.GetEnumerator so that enumeration goes through this slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Adds one value tagged by its type; both arguments are passed by value. Whether a second
        /// call with the same type replaces or adds an entry is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020003), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddValue([System.Runtime.InteropServices.In] EnumAmbientLightSensorValue eValueType, [System.Runtime.InteropServices.In] int lValue);
        /// <summary>
        /// Looks up by value type and returns an interface pointer of the declared type. A null
        /// pointer from the object arrives as null, so check the result before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020004), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AmbientLightSensorValue FindValue([System.Runtime.InteropServices.In] EnumAmbientLightSensorValue eValueType);
    }

    /// <summary>
    /// Calibration controller with DispIds 1 to 4, then 8. Apart from the coefficient argument,
    /// none of its methods takes or returns data. It shares neither GUID nor layout with
    /// IAmbientLightSensorCalibration2.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("020E570A-763A-4C30-A2AA-1CB8BDDA8AD2"), System.Runtime.InteropServices.ComImport]
    public interface IAmbientLightSensorCalibration
    {
        /// <summary>
        /// Start, Stop, Calibrate and Write take no arguments and return nothing. Nothing in this
        /// declaration enforces calling Start before Calibrate, or Stop afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Start();
        [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Stop();
        [System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Calibrate();
        [System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Write();
        /// <summary>
        /// The parameter has no In attribute, but an int passed by value is marshalled into the
        /// call only, like the In-marked parameters elsewhere. DispIds 5 to 7 are not declared
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WriteCorrectionCoefficient(int lCCValue);
    }

    /// <summary>
    /// Moves data through value collections. ReadReferenceValues, Calibrate, ReadSensorValues and
    /// CreateSensorValues each return one, and Calibrate and WriteSensorValues each take one. Its
    /// DispIds start at 2.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("D28853C5-BEC4-4C03-9D95-5F64BD199DE1"), System.Runtime.InteropServices.ComImport]
    public interface IAmbientLightSensorCalibration2
    {
        [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AmbientLightSensorValues ReadReferenceValues();
        /// <summary>
        /// Takes a collection, such as the one ReadReferenceValues returns, and yields a collection
        /// as its retval. The declaration does not show whether the result is the argument itself
        /// or a new object, so read the outcome from the returned reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AmbientLightSensorValues Calibrate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] AmbientLightSensorValues pIReferenceValues);
        [System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AmbientLightSensorValues ReadSensorValues();
        /// <summary>
        /// Takes the same collection type that ReadSensorValues, CreateSensorValues and Calibrate
        /// return, so the result of any of them can be passed here directly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WriteSensorValues([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] AmbientLightSensorValues pIAmbientLightSensorValues);
        /// <summary>
        /// The only member here that yields a collection without reading from the sensor or
        /// calibrating, so the caller gets the object from the COM side instead of constructing
        /// one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AmbientLightSensorValues CreateSensorValues();
    }

    /// <summary>
    /// Hands out two calibration interfaces as get-only properties. Each getter is one vtable slot
    /// that returns an interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("6E1E3933-9ADA-4A10-B983-7E1F039CDE71"), System.Runtime.InteropServices.ComImport]
    public interface IAmbientLightSensor2
    {
        /// <summary>
        /// Each read of this property is a separate COM call, so keep the returned reference rather
        /// than reading the property again inside a loop.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        IPullupResistorCalibration2 PullupResistorCalibration { [System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(2)]
        IAmbientLightSensorCalibration2 AmbientLightSensorCalibration { [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// A read and write pair for a single enum value. Write takes the mode as an argument, and Read
    /// returns it as the retval.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("A21588AF-1034-4D78-9685-80F5691B0E93"), System.Runtime.InteropServices.ComImport]
    public interface IBootMode
    {
        /// <summary>
        /// The mode is passed by value as the enum's underlying integer, so an undefined value is
        /// not rejected on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Write([System.Runtime.InteropServices.In] EnumBootMode eBootMode);
        [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        EnumBootMode Read();
    }

    /// <summary>
    /// Read-only view of one entry in an IBottomConnectorItems collection, as returned by its
    /// indexer. It has no setters, so entries are set only through the collection's Add.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("D81ACAE1-AA42-4160-8C89-7A466CEA335E"), System.Runtime.InteropServices.ComImport]
    public interface IBottomConnectorItem
    {
        /// <summary>
        /// Late-bound callers look members up by these DispIds, so they must match the type library
        /// just as the GUID must.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020000)]
        EnumBottomConnectorTestId TestId { [System.Runtime.InteropServices.DispId(0x60020000), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        [System.Runtime.InteropServices.DispId(0x60020001)]
        EnumBottomConnectorResult TestResult { [System.Runtime.InteropServices.DispId(0x60020001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Same DispIds as IBottomConnectorItem, but with different enum types and a different GUID. A
    /// cast between the two interfaces succeeds only if the COM object implements both.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("2A2C17F6-29D7-4163-8936-1B087B067833"), System.Runtime.InteropServices.ComImport]
    public interface IBottomConnectorItem2
    {
        [System.Runtime.InteropServices.DispId(0x60020000)]
        EnumBottomConnectorTestId2 TestId { [System.Runtime.InteropServices.DispId(0x60020000), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        [System.Runtime.InteropServices.DispId(0x60020001)]
        EnumBottomConnectorTestResult TestResult { [System.Runtime.InteropServices.DispId(0x60020001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Collection interface with Count, Clear, Add, a default indexer and an enumerator. Add takes
    /// an id and result pair, and the indexer returns each entry as IBottomConnectorItem.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("F4B2293F-00F3-4AA9-9120-6A52B5820CDC"), System.Runtime.InteropServices.ComImport]
    public interface IBottomConnectorItems : System.Collections.IEnumerable
    {
        [System.Runtime.InteropServices.DispId(0x60020000)]
        int Count { [System.Runtime.InteropServices.DispId(0x60020000), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        [System.Runtime.InteropServices.DispId(0x60020001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// Takes both an id and a result in one call, so even a caller that only lists tests must
        /// supply a result value. Duplicate ids are not checked on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020002), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In] EnumBottomConnectorTestId eTestId, [System.Runtime.InteropServices.In] EnumBottomConnectorResult eResult);

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly. Whether indexing starts at 0 or 1, and what happens outside the valid range,
        /// is set by the COM object, so check the index against Count before reading.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        IBottomConnectorItem this[[System.Runtime.InteropServices.In] int lIndex] { [System.Runtime.InteropServices.DispId(0), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Uses the same DispId -4 and custom marshaler as IAmbientLightSensorValues. foreach
        /// yields untyped objects, while the indexer is the typed way to read an entry.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Matches IBottomConnectorItems member for member with the same DispIds, but Add and the
    /// indexer use the second set of enum and item types. IBottomConnectorTest2 and
    /// IBottomConnectorTest3 create, take and return this collection type.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("B063884E-3B1B-4475-B5DD-51E92254FE09"), System.Runtime.InteropServices.ComImport]
    public interface IBottomConnectorItems2 : System.Collections.IEnumerable
    {
        [System.Runtime.InteropServices.DispId(0x60020000)]
        int Count { [System.Runtime.InteropServices.DispId(0x60020000), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        [System.Runtime.InteropServices.DispId(0x60020001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// The parameter types differ from IBottomConnectorItems.Add, so the compiler prevents
        /// mixing the two id enums or the two result enums.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020002), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In] EnumBottomConnectorTestId2 eTestId2, [System.Runtime.InteropServices.In] EnumBottomConnectorTestResult eResult);

        [System.Runtime.InteropServices.DispId(0)]
        IBottomConnectorItem2 this[[System.Runtime.InteropServices.In] int lIndex] { [System.Runtime.InteropServices.DispId(0), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(-4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Run takes a collection and returns a collection, CreateConnectorItems supplies one, and
    /// Start and Stop are separate calls. None of these members reappears in IBottomConnectorTest2.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("FCDE4E7F-7F66-42AF-8719-811FF1737CE6"), System.Runtime.InteropServices.ComImport]
    public interface IBottomConnectorTest
    {
        /// <summary>
        /// The argument and the result are both IBottomConnectorItems passed as interface pointers.
        /// Whether they are the same object is not visible here, so read results from the returned
        /// reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020000), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IBottomConnectorItems Run([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IBottomConnectorItems pIBottomConnectorItems);
        [System.Runtime.InteropServices.DispId(0x60020001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IBottomConnectorItems CreateConnectorItems();
        [System.Runtime.InteropServices.DispId(0x60020002), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Start();
        [System.Runtime.InteropServices.DispId(0x60020003), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Stop();
    }

    /// <summary>
    /// Splits a run into two calls: Execute, which returns nothing, and GetResults, which takes a
    /// collection and returns one. Getting results therefore takes both calls. Initialize and
    /// Deinitialize occupy the first two vtable slots.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("DFC6029C-D4B9-48C6-B8F4-43A371DA8712"), System.Runtime.InteropServices.ComImport]
    public interface IBottomConnectorTest2
    {
        /// <summary>
        /// Initialize and Deinitialize take no arguments. Nothing in this declaration enforces
        /// calling them around Execute.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020000), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Initialize();
        [System.Runtime.InteropServices.DispId(0x60020001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Deinitialize();
        [System.Runtime.InteropServices.DispId(0x60020002), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IBottomConnectorItems2 CreateConnectorItems2();
        /// <summary>
        /// The collection is passed In, and the method returns nothing, so results do not come back
        /// through this call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020003), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Execute([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IBottomConnectorItems2 pIBottomConnectorItems2);
        /// <summary>
        /// Takes a collection and returns a collection as its retval. The declaration does not show
        /// whether the returned object is the argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020004), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IBottomConnectorItems2 GetResults([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IBottomConnectorItems2 pIBottomConnectorItems2);
    }

    /// <summary>
    /// Restates the five members of IBottomConnectorTest2 in the same order with the same DispIds,
    /// so its first five slots match that interface, then adds two USB members.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("854F6881-411F-42E7-B20D-C8C3815A764E"), System.Runtime.InteropServices.ComImport]
    public interface IBottomConnectorTest3
    {
        [System.Runtime.InteropServices.DispId(0x60020000), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Initialize();
        [System.Runtime.InteropServices.DispId(0x60020001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Deinitialize();
        [System.Runtime.InteropServices.DispId(0x60020002), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IBottomConnectorItems2 CreateConnectorItems2();
        [System.Runtime.InteropServices.DispId(0x60020003), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Execute([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IBottomConnectorItems2 pIBottomConnectorItems2);
        [System.Runtime.InteropServices.DispId(0x60020004), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IBottomConnectorItems2 GetResults([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IBottomConnectorItems2 pIBottomConnectorItems2);
        /// <summary>
        /// Takes an action and an int timeout whose unit the declaration does not state. It returns
        /// nothing; results come from GetUsbTestResults, which takes its own timeout.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020005), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RunUsbTest([System.Runtime.InteropServices.In] EnumUsbTestAction eAction, [System.Runtime.InteropServices.In] int lTimeout);
        /// <summary>
        /// Returns the results object as an interface pointer. An expired timeout reaches the
        /// caller as an exception only if the object reports it as a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020006), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        UsbTestResults GetUsbTestResults([System.Runtime.InteropServices.In] int lTimeout);
    }

    /// <summary>
    /// Compass interface with a mode setter, heading and raw-data reads, a continuous-update
    /// switch, and a declination read and write pair. The heading is a double, while declination is
    /// an int in both directions.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("827C6BE4-9BF7-487F-ADB6-E5361AF513B5"), System.Runtime.InteropServices.ComImport]
    public interface ICompass
    {
        [System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMode([System.Runtime.InteropServices.In] EnumCompassMode eMode);
        /// <summary>
        /// The double comes back as the retval. No range is enforced here, so do not assume the
        /// heading is normalised to any interval.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double ReadHeading();
        /// <summary>
        /// A bool on a COM interface method marshals by default as VARIANT_BOOL, in which true is
        /// -1 and false is 0, the form a dual interface expects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetContinuousHeadingUpdate([System.Runtime.InteropServices.In] bool bUpdate);
        /// <summary>
        /// Each call makes a new COM call and returns an ICompassRawData interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ICompassRawData ReadRawData();
        [System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ReadDeclination();
        /// <summary>
        /// Uses the same int type as ReadDeclination, so a value that was read can be written back
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WriteDeclination([System.Runtime.InteropServices.In] int lDeclination);
    }
}
