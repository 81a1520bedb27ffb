namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Events of ProximitySensorClass as a managed caller attaches to them. The runtime makes a
    /// _IProximitySensorEvents_EventProvider for the object, which advises a sink on its connection
    /// point for each handler added.
    /// </summary>
    [ComEventInterface(typeof(_IProximitySensorEvents), typeof(_IProximitySensorEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IProximitySensorEvents_Event
    {
        event _IProximitySensorEvents_OnDataEventHandler OnData;
        event _IProximitySensorEvents_OnUnitDataEventHandler OnUnitData;
    }
}
