/*
 * Wraps a COM object holding proximity-sensor values. Add passes a value type and an int, and
 * Clear takes no arguments. The class has no fields, so the data lives on the COM side.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("337ECD5F-44A6-4506-8563-CAD199FEF5CE"), ClassInterface(ClassInterfaceType.None)]
    public class ProximitySensorValuesClass : IProximitySensorValues, ProximitySensorValues, IProximitySensorValues2
    {
        /// <summary>
        /// Irradiance and State are read-only and reachable only through IProximitySensorValues2,
        /// the type that Calibrate and Read on the sensor's later interfaces use.
        /// </summary>
        extern int IProximitySensorValues2.Irradiance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern EnumProximitySensorState IProximitySensorValues2.State
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In] EnumProximitySensorValue eValueType, [In] int lValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
}
