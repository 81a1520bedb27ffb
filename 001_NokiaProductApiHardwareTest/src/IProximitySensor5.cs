/*
 * Extends the seven members shared with IProximitySensor3 and IProximitySensor4 with a read-write
 * ServerType property and a ReadHwType method, under its own Guid. The first seven DispIds and
 * slots match the earlier interfaces, so the new members sit after them in both the vtable and the
 * dispatch numbering. Code that needs ServerType or ReadHwType must cast to this interface, since
 * the earlier ones do not declare them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	[Guid("7468B3F5-3D74-48E0-977B-D40D2FE86751")]
	public interface IProximitySensor5
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		ProximitySensorTestResults Test();
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 Read();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProximitySensorConfigurations CreateSensorConfigurations();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Configure([In][MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 CreateSensorValues();
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 Calibrate([In][MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);
		/// <summary>
		/// The getter and setter share DispId 8, as a dispatch property does, and each takes its
		/// own vtable slot in the order get then set.
		/// </summary>
		[DispId(8)]
		EnumProximitySensorServerType ServerType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			set;
		}
		/// <summary>
		/// The hardware type comes back as an interface pointer that the runtime wraps as
		/// ProximitySensorHwType.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ProximitySensorHwType ReadHwType();
	}
}
