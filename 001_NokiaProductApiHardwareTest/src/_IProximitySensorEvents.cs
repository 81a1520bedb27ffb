/*
 * Defines the dispatch event interface for proximity sensor callbacks and their handler delegates.
 * Each callback delivers one COM interface pointer, either test results or unit data, which the
 * marshaller wraps for managed use.
 */
using System;
using System.Runtime.InteropServices;

namespace Nokia.ProductApi.HardwareTest
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("C334B05E-E59C-4D3E-8BF8-27BABD382061"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _IProximitySensorEvents
    {
        /// <summary>
        /// sensorData arrives as an interface pointer, so handlers read it through the wrapper
        /// rather than receiving a copied struct.
        /// </summary>
        [PreserveSig, DispId(1)]
        void OnData([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorTestResults sensorData);
        [PreserveSig, DispId(2)]
        void OnUnitData([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorUnitData sensorUserData);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM; it is the managed handler type for OnData.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IProximitySensorEvents_OnDataEventHandler([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorTestResults sensorData);

    [ComVisible(false)]
    public delegate void _IProximitySensorEvents_OnUnitDataEventHandler([In, MarshalAs(UnmanagedType.Interface)] ProximitySensorUnitData sensorUserData);
}
