namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface for IrdaStressTest Class
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B14FADDC-F9CD-4C97-99D4-FB8C4473EF65")]
    [ComSourceInterfaces(typeof(_IIrdaStressTestEvents))]
    public class IrdaStressTestClass : IIrdaStressTest, IrdaStressTest, _IIrdaStressTestEvents_Event {
        /// <summary>
        /// Run test
        /// </summary>
        /// <param name="lPattern">Byte pattern, e.g. 0x3935FF.</param>
        /// <param name="lIterations">Number of initalization tests.</param>
        /// <param name="eIrdaBaudRate">Baud rate</param>
        /// <param name="lPulseWidth">Pulse, high</param>
        /// <param name="lDelay">Pulse, low</param>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Execute([In()] int lPattern, [In()] int lIterations, [In()] EnumIrdaBaudRate eIrdaBaudRate, [In()] int lPulseWidth, [In()] int lDelay);
    }
}
