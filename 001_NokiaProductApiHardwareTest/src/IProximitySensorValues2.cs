/*
 * Declares a COM interface for proximity sensor readings: two read-only properties report
 * irradiance and state, and Add and Clear edit the set of values the object holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("792A6719-C8ED-4551-A0CA-18A0894DB8CB")]
	[ComImport]
	public interface IProximitySensorValues2
	{
		/// <summary>
		/// Has only a getter, so callers can read the irradiance but cannot assign it through this
		/// interface.
		/// </summary>
		[DispId(1)]
		int Irradiance
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2)]
		EnumProximitySensorState State
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Each call passes a value type and an int value by value into the native object.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In] EnumProximitySensorValue eValueType, [In] int lValue);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
	}
}
