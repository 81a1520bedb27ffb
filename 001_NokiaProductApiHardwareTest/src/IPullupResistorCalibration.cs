/*
 * Declares a COM interface for pull-up resistor calibration with four parameterless void calls:
 * Start, Stop, Calibrate and Write. None of them returns a result, so the caller sees failure only
 * as an exception converted from the HRESULT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	[Guid("91080936-7954-4EA5-91E0-386294653712")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IPullupResistorCalibration
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Start();
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Stop();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Calibrate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Write();
	}
}
