/*
 * Declares a dual COM interface for calibration values: integer minimum and maximum bounds for the
 * X and Y axes plus two double fields, all readable and writable.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("D2A4C26A-EB70-49D9-B16A-7918B72165B1")]
    public interface ICompassCalibrationData
    {
        [DispId(1)]
        int XAxisMinimum { [DispId(1)] get; [DispId(1)] [param: In] set; }
        [DispId(2)]
        int XAxisMaximum { [DispId(2)] get; [DispId(2)] [param: In] set; }
        [DispId(3)]
        int YAxisMinimum { [DispId(3)] get; [DispId(3)] [param: In] set; }
        [DispId(4)]
        int YAxisMaximum { [DispId(4)] get; [DispId(4)] [param: In] set; }
        /// <summary>
        /// Unlike the int axis bounds, Scorra and Scorrb are doubles.
        /// </summary>
        [DispId(5)]
        double Scorra { [DispId(5)] get; [DispId(5)] [param: In] set; }
        [DispId(6)]
        double Scorrb { [DispId(6)] get; [DispId(6)] [param: In] set; }
    }
}
