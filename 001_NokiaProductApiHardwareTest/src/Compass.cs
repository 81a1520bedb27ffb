namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of CompassClass: it joins the default interface ICompass with the event
    /// interface _ICompassEvents_Event, so a caller can use the object and attach its event handlers
    /// through one type. It takes the Guid of its default interface, ICompass.
    /// </summary>
    [ComImport, Guid("827C6BE4-9BF7-487F-ADB6-E5361AF513B5"), CoClass(typeof(CompassClass))]
    public interface Compass : ICompass, _ICompassEvents_Event
    {
    }
}
