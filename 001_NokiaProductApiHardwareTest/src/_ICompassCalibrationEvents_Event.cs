namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Events of CompassCalibrationClass as a managed caller attaches to them. The runtime makes a
    /// _ICompassCalibrationEvents_EventProvider for the object, which advises a sink on its connection
    /// point for each handler added.
    /// </summary>
    [ComEventInterface(typeof(_ICompassCalibrationEvents), typeof(_ICompassCalibrationEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ICompassCalibrationEvents_Event
    {
        event _ICompassCalibrationEvents_OnCalibrationStartedEventHandler OnCalibrationStarted;
        event _ICompassCalibrationEvents_OnCalibrationCompletedEventHandler OnCalibrationCompleted;
    }
}
