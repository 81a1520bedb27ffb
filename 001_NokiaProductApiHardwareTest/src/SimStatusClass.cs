/*
 * Wraps a COM SIM status object created from this Guid. Every member is an extern InternalCall
 * forwarded to it, and versions 2 to 4 of the interface are implemented explicitly alongside the
 * public members. GetSimStatus and GetSimCardType take no arguments; the slot-specific queries
 * take an EnumSimSlot and EnumSimIfType pair.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Nokia.ProductApi.HardwareTest
{
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the listed interfaces. ComSourceInterfaces links
    /// _ISimStatusEvents so that handlers added via _ISimStatusEvents_Event are hooked to the
    /// object's connection point.
    /// </summary>
    [Guid("C3A8F3D2-BACE-4041-A4CD-E613B9F05432"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_ISimStatusEvents)), ComImport]
    public class SimStatusClass : ISimStatus, SimStatus, _ISimStatusEvents_Event, ISimStatus2, ISimStatus3, ISimStatus4
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern EnumSimStatus GetSimStatus();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern EnumSimCardType GetSimCardType();
        /// <summary>
        /// This is explicit ISimStatus2 code, reached only through an ISimStatus2 reference. It
        /// forwards to the same COM object as the public GetSimStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumSimStatus ISimStatus2.GetSimStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumSimCardType ISimStatus2.GetSimCardType();
        /// <summary>
        /// Slot and interface type are passed unchanged as enums. The managed side does no
        /// validation, so an unsupported combination is for the COM object to reject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsSimInserted([In] EnumSimSlot eSimSlot, [In] EnumSimIfType eSimIfType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumSimStatus ISimStatus3.GetSimStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumSimCardType ISimStatus3.GetSimCardType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISimStatus3.IsSimInserted([In] EnumSimSlot eSimSlot, [In] EnumSimIfType eSimIfType);
        /// <summary>
        /// Takes the same slot/interface pair as IsSimInserted, but returns an EnumDualSimStatus
        /// instead of a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern EnumDualSimStatus GetDualSimStatus([In] EnumSimSlot eSimSlot, [In] EnumSimIfType eSimIfType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumSimStatus ISimStatus4.GetSimStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumSimCardType ISimStatus4.GetSimCardType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISimStatus4.IsSimInserted([In] EnumSimSlot eSimSlot, [In] EnumSimIfType eSimIfType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumDualSimStatus ISimStatus4.GetDualSimStatus([In] EnumSimSlot eSimSlot, [In] EnumSimIfType eSimIfType);
        /// <summary>
        /// Has the same parameters and return type as GetDualSimStatus, yet it is a separate member
        /// with its own call into the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern EnumDualSimStatus GetDualSimStatus2([In] EnumSimSlot eSimSlot, [In] EnumSimIfType eSimIfType);
    }
}
