/*
 * Declares the same seven sensor members as IProximitySensor3 under a different Guid. Casting a
 * COM object to this type triggers a QueryInterface for that Guid, which throws
 * InvalidCastException if the object lacks it. Signatures and order must match the native vtable
 * exactly, because calls are dispatched by slot position and not by name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("1E498A05-08ED-4BE9-9F3D-F5CDD89B4E7A")]
	[ComImport]
	public interface IProximitySensor4
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		ProximitySensorTestResults Test();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		IProximitySensorValues2 Read();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProximitySensorConfigurations CreateSensorConfigurations();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Configure([In][MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IProximitySensorValues2 CreateSensorValues();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(6)]
		IProximitySensorValues2 Calibrate([In][MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);
		/// <summary>
		/// A failing HRESULT from any of these calls surfaces as a .NET exception, because none of
		/// them uses PreserveSig.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);
	}
}
