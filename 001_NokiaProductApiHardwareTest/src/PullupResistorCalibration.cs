namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of PullupResistorCalibrationClass: it joins the default interface
    /// IPullupResistorCalibration with the event interface _IPullupResistorCalibrationEvents_Event, so
    /// a caller can use the object and attach its event handlers through one type. It takes the Guid of
    /// its default interface, IPullupResistorCalibration.
    /// </summary>
    [ComImport, Guid("91080936-7954-4EA5-91E0-386294653712"), CoClass(typeof(PullupResistorCalibrationClass))]
    public interface PullupResistorCalibration : IPullupResistorCalibration, _IPullupResistorCalibrationEvents_Event
    {
    }
}
