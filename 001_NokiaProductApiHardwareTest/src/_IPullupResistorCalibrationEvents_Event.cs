namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of PullupResistorCalibrationClass for managed callers;
    /// _IPullupResistorCalibrationEvents declares no callback, so there is no event to attach.
    /// ComEventInterface names the provider the runtime makes for the object.
    /// </summary>
    [ComEventInterface(typeof(_IPullupResistorCalibrationEvents), typeof(_IPullupResistorCalibrationEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IPullupResistorCalibrationEvents_Event
    {
    }
}
