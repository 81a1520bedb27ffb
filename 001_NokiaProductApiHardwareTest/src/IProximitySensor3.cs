/*
 * Declares a COM interface for a proximity sensor. A cast of a runtime-callable wrapper to this
 * type makes the runtime ask the COM object for the interface by its Guid, and each call is
 * forwarded to the native implementation. Two member pairs share types: the object from
 * CreateSensorConfigurations has the type Configure accepts, and the values object from
 * CreateSensorValues has the type Calibrate accepts and returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	/// <summary>
	/// Because ComImport interfaces bind through vtable slots in declaration order, reordering,
	/// inserting or removing members here would make calls land on the wrong native method.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("8E4318E3-8D50-40AD-A074-390C7155BE9B")]
	[ComImport]
	public interface IProximitySensor3
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ProximitySensorTestResults Test();
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 Read();
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ProximitySensorConfigurations CreateSensorConfigurations();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Configure([In][MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 CreateSensorValues();
		/// <summary>
		/// The caller's values go in as an In-only interface pointer, and a separate values object
		/// comes back as the result.
		/// </summary>
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 Calibrate([In][MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);
	}
}
