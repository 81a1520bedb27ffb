/*
 * Declares a dual COM interface for compass calibration that reads, creates and writes
 * ICompassCalibrationData objects and starts, runs or aborts a calibration.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("26F33289-4320-45FC-ACB1-B81867AB529E")]
    public interface ICompassCalibration
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICompassCalibrationData ReadCalibrationData();
        [DispId(2)]
        void WriteCalibrationData([In, MarshalAs(UnmanagedType.Interface)] ICompassCalibrationData pICompassCalibrationData);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICompassCalibrationData CreateCalibrationData();
        /// <summary>
        /// Returns a plain int, unlike Calibrate, which returns a status enum.
        /// </summary>
        [DispId(4)]
        int StartCalibration();
        [DispId(5)]
        EnumCompassCalibrationStatus Calibrate();
        /// <summary>
        /// Dispatch id 7 follows 5 here, so late-bound callers must use 7, not 6.
        /// </summary>
        [DispId(7)]
        void AbortCalibration();
    }
}
