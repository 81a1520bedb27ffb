/*
 * Wraps a creatable COM vibra object, and both members are extern calls forwarded to it. Only
 * SetStateWithPriority takes a priority, and it uses allocation actions in place of plain actions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Nokia.ProductApi.HardwareTest
{
    [Guid("C9E860B0-E08B-40FE-BB55-DB421768F6E7"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces(typeof(_IVibraEvents)), ClassInterface(ClassInterfaceType.None), ComImport]
    public class VibraClass : IVibra, Vibra, _IVibraEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        public virtual extern void SetState([In] EnumVibraAction eAction, [In] int lIntensity);
        /// <summary>
        /// Intensity goes through as a raw int, with no range check on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern void SetStateWithPriority([In] EnumVibraPriority ePriority, [In] EnumVibraAllocationActions eAction, [In] int lIntensity);
    }
}
