/*
 * Defines the dispatch event interface for compass calibration, with one callback without data and
 * one carrying a status, plus the delegate types used to subscribe.
 */
using System;
using System.Runtime.InteropServices;

namespace Nokia.ProductApi.HardwareTest
{
    [Guid("9CC10054-266E-4FA1-90AF-4DEA1563CD7E"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _ICompassCalibrationEvents
    {
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared, so no HRESULT is translated into an
        /// exception.
        /// </summary>
        [PreserveSig, DispId(1)]
        void OnCalibrationStarted();
        [PreserveSig, DispId(2)]
        void OnCalibrationCompleted([In] EnumCompassCalibrationStatus eCalibrationStatus);
    }

    /// <summary>
    /// ComVisible(false) hides the delegate from COM; it serves only as the managed handler type
    /// for the completed callback.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICompassCalibrationEvents_OnCalibrationCompletedEventHandler([In] EnumCompassCalibrationStatus eCalibrationStatus);

    [ComVisible(false)]
    public delegate void _ICompassCalibrationEvents_OnCalibrationStartedEventHandler();
}
