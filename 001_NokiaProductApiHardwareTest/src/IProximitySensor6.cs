/*
 * Repeats every member of IProximitySensor5 in the same order and adds Read2 as the tenth dispatch
 * member, under a new Guid. Because the shared members keep their positions, a caller holding this
 * interface can reach Test, Configure, Calibrate and the rest as before. Read2 is reachable only
 * after a successful cast to this type, which issues a QueryInterface for the Guid and throws
 * InvalidCastException if the object does not support it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("3AFD682F-C0FB-4762-9269-6D1AF9D8125F")]
	[ComImport]
	public interface IProximitySensor6
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		ProximitySensorTestResults Test();
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 Read();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProximitySensorConfigurations CreateSensorConfigurations();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Configure([In][MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 CreateSensorValues();
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 Calibrate([In][MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);
		/// <summary>
		/// ServerType is declared between WriteThreshold and ReadHwType, so its two accessors
		/// occupy the vtable slots just before ReadHwType.
		/// </summary>
		[DispId(8)]
		EnumProximitySensorServerType ServerType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(8)]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProximitySensorHwType ReadHwType();
		/// <summary>
		/// Differs from Read only by the bool argument passed by value; it returns the same values
		/// interface type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 Read2([In] bool bConfigureCheck);
	}
}
