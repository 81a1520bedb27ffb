namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface for ISelfTest3 Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("37423732-D38F-4EFD-83F5-2319043C8DAC")]
    public interface ISelfTest3 {
        /// <summary>
        /// Start test in [Phone00x] section in wintest.ini file
        /// </summary>
        /// <param name="eAction">Desired action, if CD is in phone, it must be ST_CDPHONE</param>
        [DispId(0x00000001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartTests([In()] EnumSelfTestAction eAction);
        
        /// <summary>
        /// Query test result
        /// </summary>
        /// <returns>Array includes AutoTest statuses, 0--test successful; 1--test failed; 2--test is not done/still running</returns>
        [DispId(0x00000002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object WaitTestResults();
        
        /// <summary>
        /// Start tests listed in absolate path file or string
        /// </summary>
        /// <param name="vaIds">Array includes test ids listed in [TestSettings] section, can be read by device</param>
        [DispId(0x00000003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartListedTests([In()] [MarshalAs(UnmanagedType.Struct)] object vaIds);
        
        /// <summary>
        /// Run only one test
        /// </summary>
        /// <param name="lIndex">Test index in [TestSettings] section</param>
        /// <param name="peResult">Test result, 0--tests did not run or test does not support the feature, 1--test passed, other values--test failed</param>
        /// <returns>Detailed test result from the given index test</returns>
        [DispId(0x00000004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object RunDetailedTest([In()] int lIndex, out EnumSelfTestResultCode peResult);
        
        /// <summary>
        /// Read test IDs, which listed in wintest.ini file
        /// </summary>
        /// <param name="eAction">Desired action, e.g. ST_CDPHONE, if CD inserted in phone(hw cannot support read test from CD driver)</param>
        /// <returns>Array includes test ids in wintest.ini file, test index should be unique</returns>
        [DispId(0x00000005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadTestIDs([In()] EnumSelfTestAction eAction);
        
        /// <summary>
        /// Read test names listed in wintest.ini file
        /// </summary>
        /// <param name="eAction">Desired action, e.g. ST_CDPHONE, if CD is in phone(hw cannot support read from CD driver)</param>
        /// <returns>Array includes all test names in test settings</returns>
        [DispId(0x00000006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadTestNames([In()] EnumSelfTestAction eAction);
        
        /// <summary>
        /// Read test names from wintest.ini and pass passed test ids
        /// </summary>
        /// <param name="vaIds">Array includes test ids listed in wintest.ini file</param>
        /// <returns>Array includes test names from wintest.ini according to passed test ids, [Error] if passed test id does not exist</returns>
        [DispId(0x00000007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadListedTestNames([In()] [MarshalAs(UnmanagedType.Struct)] object vaIds);
        
        /// <summary>
        /// Read test result of all test listed in [TestSettings] section
        /// </summary>
        /// <param name="eAction">Desired action, must be specified ST_CDPHONE if CD inserted in phone</param>
        /// <returns>Array includes all test names and results in [TestSettings] section</returns>
        [DispId(0x00000008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadTestResults([In()] EnumSelfTestAction eAction);
        
        /// <summary>
        /// Read test result for each test in given list
        /// </summary>
        /// <param name="vaIds">Array includes all test ids in [TestSettings] section</param>
        /// <returns>Array includes test names and test results, order of results is according to passed test ids</returns>
        [DispId(0x00000009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadListedTestResults([In()] [MarshalAs(UnmanagedType.Struct)] object vaIds);
    }
    
    /// <summary>
    /// Dispatch interface for ISelfTest4 Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("2FF04498-528A-4441-9731-BDB31959DF97")]
    public interface ISelfTest4 {
        /// <summary>
        /// ISelfTest4 does not inherit ISelfTest3, so every earlier member is repeated here.
        /// Because the interface is dual, reordering these declarations would shift the vtable
        /// slots and call the wrong method.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartTests([In()] EnumSelfTestAction eAction);
        
        /// <summary>
        /// DispIds 1 to 9 match ISelfTest3, so late-bound callers using numeric ids get the same
        /// methods on either interface. Per ISelfTest3, each status is 0 for success, 1 for failure
        /// and 2 for not done or still running.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object WaitTestResults();
        
        /// <summary>
        /// The id array is passed as a VARIANT, which is why it is typed object.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartListedTests([In()] [MarshalAs(UnmanagedType.Struct)] object vaIds);
        
        /// <summary>
        /// Per ISelfTest3, peResult is 0 when the test did not run or is unsupported and 1 when it
        /// passed. Any other value is a failure.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object RunDetailedTest([In()] int lIndex, out EnumSelfTestResultCode peResult);
        
        /// <summary>
        /// Per ISelfTest3, ids are expected to be unique, so they can serve as keys for the
        /// listed-test calls.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadTestIDs([In()] EnumSelfTestAction eAction);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadTestNames([In()] EnumSelfTestAction eAction);
        
        /// <summary>
        /// Per ISelfTest3, an unknown id yields an error entry in place of a name instead of
        /// failing the whole call.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadListedTestNames([In()] [MarshalAs(UnmanagedType.Struct)] object vaIds);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadTestResults([In()] EnumSelfTestAction eAction);
        
        /// <summary>
        /// Per ISelfTest3, results come back in the order of the ids passed in.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadListedTestResults([In()] [MarshalAs(UnmanagedType.Struct)] object vaIds);
        
        /// <summary>
        /// This member is new in ISelfTest4 and takes the next DispId after the nine inherited
        /// ones. Appending it keeps the earlier slots unchanged.
        /// </summary>
        [DispId(10)]
        IConfigureTimeout ConfigureTimeout {
            // The getter returns an interface pointer, marshalled as an interface rather than a
            // VARIANT.
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// This method takes a single id, unlike the array-based calls above.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        TestExtendedName ReadTestExtendedName([In()] int lID);
    }
}
