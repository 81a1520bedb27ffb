/*
 * Declares four versions of a SIM status COM dual interface, each with its own GUID. Each version
 * repeats every member of the one before under the same DispIds and in the same order, then adds
 * one method. A caller casts a COM object to the newest version it needs, and the cast succeeds
 * only if the object answers QueryInterface for that GUID. Because the interfaces are dual, member
 * order fixes the vtable slots used by early-bound calls, while DispIds serve late-bound calls, so
 * neither may change.
 */
namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface for ISimStatus Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("2CA75336-951B-4721-BB3E-EB4F313115EB")]
    public interface ISimStatus {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumSimStatus GetSimStatus();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumSimCardType GetSimCardType();
    }
    
    /// <summary>
    /// Dispatch interface for ISimStatus2 Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("51067D72-8D84-4F35-A554-D026E6030613")]
    public interface ISimStatus2 {
        /// <summary>
        /// Keeps DispId 1 from ISimStatus, so late-bound code that dispatches by id reaches the
        /// same operation through either interface.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumSimStatus GetSimStatus();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumSimCardType GetSimCardType();
        
        /// <summary>
        /// New in this version: it takes a slot and an interface type and gives back a bool rather
        /// than an enum.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsSimInserted([In()] EnumSimSlot eSimSlot, [In()] EnumSimIfType eSimIfType);
    }
    
    /// <summary>
    /// Dispatch interface for ISimStatus3 Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("2C62E76F-5ED5-4DFC-BACC-8F8DC05CB1A9")]
    public interface ISimStatus3 {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumSimStatus GetSimStatus();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumSimCardType GetSimCardType();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsSimInserted([In()] EnumSimSlot eSimSlot, [In()] EnumSimIfType eSimIfType);
        
        /// <summary>
        /// Takes the same slot and interface type pair as IsSimInserted but returns an
        /// EnumDualSimStatus.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumDualSimStatus GetDualSimStatus([In()] EnumSimSlot eSimSlot, [In()] EnumSimIfType eSimIfType);
    }
    
    /// <summary>
    /// Dispatch interface for ISimStatus4 Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("FEC2965B-FC7C-40DD-9FBB-11990A5715DD")]
    public interface ISimStatus4 {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumSimStatus GetSimStatus();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumSimCardType GetSimCardType();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsSimInserted([In()] EnumSimSlot eSimSlot, [In()] EnumSimIfType eSimIfType);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumDualSimStatus GetDualSimStatus([In()] EnumSimSlot eSimSlot, [In()] EnumSimIfType eSimIfType);
        
        /// <summary>
        /// The only addition in ISimStatus4, under DispId 5. It takes the same arguments and
        /// returns the same enum type as GetDualSimStatus.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        EnumDualSimStatus GetDualSimStatus2([In()] EnumSimSlot eSimSlot, [In()] EnumSimIfType eSimIfType);
    }
}
