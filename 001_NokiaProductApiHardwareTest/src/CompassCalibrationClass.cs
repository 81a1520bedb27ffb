/*
 * Wraps the COM compass calibration object, and each extern call goes straight to the native
 * implementation. Calibration data moves as ICompassCalibrationData: CreateCalibrationData makes
 * an instance, WriteCalibrationData sends one and ReadCalibrationData returns one.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Nokia.ProductApi.HardwareTest;

namespace Nokia.ProductApi.HardwareTest
{
	// TYPES DEFINED IN THIS FILE
	// CompassCalibrationClass

	/// <summary>
	/// CompassCalibration coclass.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CD2DF231-B8B5-4016-B640-94EFB26343F3")]
	[ComSourceInterfaces("Nokia.ProductApi.HardwareTest._ICompassCalibrationEvents\0\0")]
	public class CompassCalibrationClass : ICompassCalibration, CompassCalibration, _ICompassCalibrationEvents_Event
	{
		/// <summary>
		/// These extern events are bound to the COM source interface named in ComSourceInterfaces.
		/// Handlers attach through COM connection points rather than through a managed delegate
		/// field.
		/// </summary>
		public virtual extern event _ICompassCalibrationEvents_OnCalibrationStartedEventHandler OnCalibrationStarted;
		public virtual extern event _ICompassCalibrationEvents_OnCalibrationCompletedEventHandler OnCalibrationCompleted;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ICompassCalibrationData ReadCalibrationData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void WriteCalibrationData([In] [MarshalAs(UnmanagedType.Interface)] ICompassCalibrationData pICompassCalibrationData);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ICompassCalibrationData CreateCalibrationData();
		/// <summary>
		/// StartCalibration reports an int while Calibrate reports an EnumCompassCalibrationStatus,
		/// so each result must be checked against its own type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern int StartCalibration();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern EnumCompassCalibrationStatus Calibrate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void AbortCalibration();
	}
}
