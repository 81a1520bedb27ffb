namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of CurrentMeasurementClass: it joins the default interface ICurrentMeasurement
    /// with the event interface _ICurrentMeasurementEvents_Event, so a caller can use the object and
    /// attach its event handlers through one type. It takes the Guid of its default interface,
    /// ICurrentMeasurement.
    /// </summary>
    [ComImport, Guid("3FC6DEC7-E977-49B9-9DE1-42ACEEA9F0D5"), CoClass(typeof(CurrentMeasurementClass))]
    public interface CurrentMeasurement : ICurrentMeasurement, _ICurrentMeasurementEvents_Event
    {
    }
}
