/*
 * Declares a COM dual interface for the vibra, with one setter that takes an action and an
 * intensity.
 */
namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface for IVibra Interface
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("BDBA4B52-225F-44F4-82D3-654EAC65CFCA")]
    public interface IVibra {
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetState([In()] EnumVibraAction eAction, [In()] int lIntensity);
        
        /// <summary>
        /// Replaces the plain action with a priority and an allocation action, and passes the
        /// intensity as an int, as SetState does.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetStateWithPriority([In()] EnumVibraPriority ePriority, [In()] EnumVibraAllocationActions eAction, [In()] int lIntensity);
    }
}
