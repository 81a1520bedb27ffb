namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Events of CompassClass as a managed caller attaches to them. The runtime makes a
    /// _ICompassEvents_EventProvider for the object, which advises a sink on its connection point for
    /// each handler added.
    /// </summary>
    [ComEventInterface(typeof(_ICompassEvents), typeof(_ICompassEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ICompassEvents_Event
    {
        event _ICompassEvents_OnHeadingEventHandler OnHeading;
    }
}
