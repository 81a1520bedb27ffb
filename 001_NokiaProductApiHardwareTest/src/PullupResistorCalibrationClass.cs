/*
 * Wraps a COM object for pull-up resistor calibration. It offers start, stop, calibrate and write
 * steps, plus reading and writing an integer resistor correction. Every call goes straight to the
 * COM object created from the class GUID. This class imposes no order among Start, Calibrate,
 * Write and Stop.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IPullupResistorCalibrationEvents\0\0"), Guid("4090B1FE-3A12-480A-A6A9-C97B1FBFE852")]
    public class PullupResistorCalibrationClass : IPullupResistorCalibration, PullupResistorCalibration, _IPullupResistorCalibrationEvents_Event, IPullupResistorCalibration2
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Start();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Stop();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void Calibrate();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Write();

        /// <summary>
        /// This version returns an int and the public Calibrate returns void; since they differ
        /// only in return type, this one is explicit and is reached by casting to
        /// IPullupResistorCalibration2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IPullupResistorCalibration2.Calibrate();

        /// <summary>
        /// The correction is a plain int in both directions, and nothing here validates it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteResistorCorrection([In] int lResistorCorrection);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ReadResistorCorrection();
    }
}
