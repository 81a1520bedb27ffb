namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of FingerPrintSensorClass: it joins the default interface IFingerPrintSensor
    /// with the event interface _IFingerPrintSensorEvents_Event, so a caller can use the object and
    /// attach its event handlers through one type. It takes the Guid of its default interface,
    /// IFingerPrintSensor.
    /// </summary>
    [ComImport, Guid("2A5CC87D-7188-438E-832F-3AE785E2FE0E"), CoClass(typeof(FingerPrintSensorClass))]
    public interface FingerPrintSensor : IFingerPrintSensor, _IFingerPrintSensorEvents_Event
    {
    }
}
