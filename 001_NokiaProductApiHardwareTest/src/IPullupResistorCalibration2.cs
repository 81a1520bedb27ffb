/*
 * Declares a COM interface for pull-up resistor calibration that returns values as ints. The int
 * from Calibrate has the same type that WriteResistorCorrection takes and ReadResistorCorrection
 * returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("C1F67C08-14DA-4C4E-A5AB-6A513DD5A33C")]
	[ComImport]
	public interface IPullupResistorCalibration2
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Calibrate();
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WriteResistorCorrection([In] int lResistorCorrection);
		/// <summary>
		/// A failing HRESULT throws instead of returning an int, so a returned value always comes
		/// from a successful call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		int ReadResistorCorrection();
	}
}
