/*
 * Declares the managed proxy for a creatable COM self-test object: `new SelfTestClass()` makes the
 * runtime create the COM object registered under this Guid, and every member is an extern
 * InternalCall that the runtime forwards to that object. Results travel back as VARIANTs, which
 * the marshaller turns into boxed managed values. StartTests and StartListedTests return nothing,
 * so any result must be collected by a later call; WaitTestResults, which takes no input, is a
 * member that returns one. The members of ISelfTest2, ISelfTest3 and ISelfTest4 are implemented
 * again explicitly, so a call reaches the COM object through whichever interface reference the
 * caller holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Nokia.ProductApi.HardwareTest
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM sees only the listed
    /// interfaces. ComSourceInterfaces ties _ISelfTestEvents to the object's connection point,
    /// which is what makes handlers added through _ISelfTestEvents_Event fire.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("7B29EE12-7730-11D7-9F83-0090272D9BAC"), ComSourceInterfaces(typeof(_ISelfTestEvents))]
    
    [ComImport]
    public class SelfTestClass : ISelfTest, SelfTest, _ISelfTestEvents_Event, ISelfTest2, ISelfTest3, ISelfTest4, IConfigureTimeout
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object RunTests([In] EnumSelfTestAction eAction);
        /// <summary>
        /// vaIds is marshalled as a VARIANT, so the caller can pass any object, such as an int
        /// array, which becomes a SAFEARRAY. The managed side does not check its contents; the COM
        /// object interprets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object RunListedTests([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        /// <summary>
        /// Two values come back: the VARIANT return and peResult, which the COM side writes. The
        /// caller supplies no input for peResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object RunDetailedTest([In] int lIndex, out EnumSelfTestResultCode peResult);
        /// <summary>
        /// Takes the same EnumSelfTestAction selector as RunTests. The VARIANT it returns can be
        /// passed back as vaIds to the listed variants.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadTestIDs([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadTestNames([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadListedTestNames([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadTestResults([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadListedTestResults([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        /// <summary>
        /// From here on, members carry no DispId. This one returns void, so it yields no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartTests([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object WaitTestResults();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartListedTests([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        /// <summary>
        /// This is an explicit ISelfTest2 implementation, reached only through an ISelfTest2
        /// reference; a call through the class reference goes to the public virtual member instead.
        /// Both are forwarded to the same COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest2.RunDetailedTest([In] int lIndex, out EnumSelfTestResultCode peResult);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest2.ReadTestIDs([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest2.ReadTestNames([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest2.ReadListedTestNames([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest2.ReadTestResults([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest2.ReadListedTestResults([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        /// <summary>
        /// Explicit ISelfTest3 members; they repeat the ISelfTest2 set and add the start/wait
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISelfTest3.StartTests([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest3.WaitTestResults();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISelfTest3.StartListedTests([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest3.RunDetailedTest([In] int lIndex, out EnumSelfTestResultCode peResult);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest3.ReadTestIDs([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest3.ReadTestNames([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest3.ReadListedTestNames([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest3.ReadTestResults([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest3.ReadListedTestResults([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        /// <summary>
        /// Explicit ISelfTest4 members; they repeat the ISelfTest3 set and add the ConfigureTimeout
        /// property below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISelfTest4.StartTests([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest4.WaitTestResults();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISelfTest4.StartListedTests([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest4.RunDetailedTest([In] int lIndex, out EnumSelfTestResultCode peResult);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest4.ReadTestIDs([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest4.ReadTestNames([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest4.ReadListedTestNames([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest4.ReadTestResults([In] EnumSelfTestAction eAction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISelfTest4.ReadListedTestResults([In, MarshalAs(UnmanagedType.Struct)] object vaIds);
        /// <summary>
        /// The getter returns an IConfigureTimeout interface pointer, which is wrapped as a runtime
        /// callable wrapper. Because the class also implements IConfigureTimeout, a cast of this
        /// object triggers a QueryInterface for that interface instead.
        /// </summary>
        extern IConfigureTimeout ISelfTest4.ConfigureTimeout { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Takes an ID (lID), not the lIndex that RunDetailedTest uses. The returned
        /// TestExtendedName is a COM interface pointer wrapped for managed use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TestExtendedName ReadTestExtendedName([In] int lID);
    }
}
