namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of CompassCalibrationClass: it joins the default interface ICompassCalibration
    /// with the event interface _ICompassCalibrationEvents_Event, so a caller can use the object and
    /// attach its event handlers through one type. It takes the Guid of its default interface,
    /// ICompassCalibration.
    /// </summary>
    [ComImport, Guid("26F33289-4320-45FC-ACB1-B81867AB529E"), CoClass(typeof(CompassCalibrationClass))]
    public interface CompassCalibration : ICompassCalibration, _ICompassCalibrationEvents_Event
    {
    }
}
