namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of SimStatusClass: it joins the default interface ISimStatus with the event
    /// interface _ISimStatusEvents_Event, so a caller can use the object and attach its event handlers
    /// through one type. It takes the Guid of its default interface, ISimStatus.
    /// </summary>
    [ComImport, Guid("2CA75336-951B-4721-BB3E-EB4F313115EB"), CoClass(typeof(SimStatusClass))]
    public interface SimStatus : ISimStatus, _ISimStatusEvents_Event
    {
    }
}
