namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface for MmcTest Class
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7E260B59-7839-4056-8B48-3A68A3EC769A")]
    [ComSourceInterfaces(typeof(_IMmcTestEvents))]
    public class MmcTestClass : IMmcTest, MmcTest, IMmcTest2, IMmcTest3, _IMmcTestEvents_Event {
        /// <summary>
        /// Run Mmc test on the default card reader
        /// </summary>
        /// <param name="peTestResult">Test result</param>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RunMmcTest([Out] out EnumMmcTestResult peTestResult);
        
        /// <summary>
        /// Run Mmc test on selected drive number
        /// </summary>
        /// <param name="lIndexCardReader">Drive number to which MMC card is inserted. This value should be within 1 and 26</param>
        /// <param name="peTestResult">Test result. MMCTEST_UNAVAILABLE indicates that no MMC card is detecte in any of the slots.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RunMmcTest([In()] int lIndexCardReader, [Out()] out EnumMmcTestResult peTestResult);
        
        /// <summary>
        /// Explicit implementation, so TestType is reachable only through an IMmcTest2 reference.
        /// The call goes to the COM object, because the body is supplied by the runtime.
        /// </summary>
        extern EnumCardTestTypes IMmcTest2.TestType {
            // Getter and setter each carry their own InternalCall marker, since each accessor is a
            // separate interop entry point.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // The setter is marked In, so a value assigned here is passed to the COM object and
            // never copied back.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Retrieves number of valid card readers in the device
        /// </summary>
        /// <returns>Number of valid card readers</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNumberOfCardReaders();
        
        /// <summary>
        /// Run Mmc Test on miniSD slot, support MMC card, SD card or SDHC card test
        /// </summary>
        /// <param name="lIndexCardReader">Drive number to which MMC card is inserted. This value should be within 1 and 26</param>
        /// <param name="eDriveType">Drive type, card or register</param>
        /// <param name="peTestResult">Test result. MMCTEST_UNAVAILABLE indicates that no MMC card is detecte in any of the slots.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RunMmcTest([In()] int lIndexCardReader, [In()] EnumCardDriveType eDriveType, [Out()] out EnumMmcTestResult peTestResult);
        
        /// <summary>
        /// Kept separate from the IMmcTest2 property of the same name. Each interface has its own
        /// slot, and a call is routed by the reference type used.
        /// </summary>
        extern EnumCardTestTypes IMmcTest3.TestType {
            // As with IMmcTest2, reading this needs a cast to IMmcTest3.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Distinct from the public GetNumberOfCardReaders. A call through an IMmcTest3 reference
        /// dispatches through this interface's slot, not the class's public one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IMmcTest3.GetNumberOfCardReaders();
    }
}
