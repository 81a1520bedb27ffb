/*
 * Wraps a COM object that collects proximity-sensor configuration entries. Add forwards a target
 * and an int activation state, and Clear is forwarded with no arguments. The class has no fields,
 * so the COM object holds every entry.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0F70A7AB-4E61-4FE5-BE4D-6154E33DCD2F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ProximitySensorConfigurationsClass : IProximitySensorConfigurations, ProximitySensorConfigurations
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
        public virtual extern void Add([In] EnumProximitySensorConfigTarget eTarget, [In] int lActivationState);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern void Clear();
    }
}
