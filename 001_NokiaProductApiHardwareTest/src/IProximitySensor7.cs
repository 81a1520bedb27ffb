/*
 * Carries all ten members of IProximitySensor6 in the same order and adds
 * SubscribeForNotifications and UnsubscribeForNotifications as DispIds 11 and 12, under its own
 * Guid. Since native calls go by slot position, the new pair must stay last for the earlier
 * members to keep their slots. The pair takes no arguments and returns nothing, so any failure
 * reaches the caller only as an exception converted from the HRESULT. No notification type or
 * callback is declared here, so how notifications reach a caller is not defined by this interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	[ComImport]
	[Guid("EB25B736-EC83-4898-A54A-80140C02C736")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IProximitySensor7
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProximitySensorTestResults Test();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IProximitySensorValues2 Read();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		ProximitySensorConfigurations CreateSensorConfigurations();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Configure([In][MarshalAs(UnmanagedType.Interface)] ProximitySensorConfigurations pIConfigurations);
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 CreateSensorValues();
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IProximitySensorValues2 Calibrate([In][MarshalAs(UnmanagedType.Interface)] IProximitySensorValues2 pICalibrationValues);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void WriteThreshold([In] EnumProximitySensorLedId eProximitySensorLedId, [In] int lThreshold);
		/// <summary>
		/// The setter is marked with an In parameter, so the new server type value travels only
		/// into the COM object.
		/// </summary>
		[DispId(8)]
		EnumProximitySensorServerType ServerType
		{
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ProximitySensorHwType ReadHwType();
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IProximitySensorValues2 Read2([In] bool bConfigureCheck);
		/// <summary>
		/// Has no return value; the only outcome the caller can observe is whether the call throws.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SubscribeForNotifications();
		/// <summary>
		/// Is declared right after SubscribeForNotifications and is called the same way, with no
		/// arguments and no result.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void UnsubscribeForNotifications();
	}
}
