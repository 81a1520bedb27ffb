/*
 * Declares a COM interface for running self-tests and reading their IDs, names and results. Every
 * result comes back as an object marshalled as a VARIANT, so the caller must check and cast its
 * runtime type. Members come in pairs: one form selects tests by an EnumSelfTestAction, and the
 * other takes an explicit set of IDs, also passed as a VARIANT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	/// <summary>
	/// TypeLibType lacks the FNonExtensible flag set on the other interfaces, but DispIds still
	/// define member order.
	/// </summary>
	[ComImport]
	[Guid("F48FD6E3-44D5-41E8-9C33-AFF9811FD02C")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISelfTest
	{
		/// <summary>
		/// UnmanagedType.Struct on an object return means the native side hands back a VARIANT,
		/// which the runtime converts to a managed object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(1)]
		object RunTests([In] EnumSelfTestAction eAction);
		/// <summary>
		/// vaIds is converted from a managed object to a VARIANT on the way in, so any value the
		/// interop marshaller can turn into a VARIANT is accepted at compile time.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object RunListedTests([In][MarshalAs(UnmanagedType.Struct)] object vaIds);
		/// <summary>
		/// Returns two things: the VARIANT result and, through the out parameter, a result code
		/// that the runtime writes after the call.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		object RunDetailedTest([In] int lIndex, out EnumSelfTestResultCode peResult);
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object ReadTestIDs([In] EnumSelfTestAction eAction);
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object ReadTestNames([In] EnumSelfTestAction eAction);
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object ReadListedTestNames([In][MarshalAs(UnmanagedType.Struct)] object vaIds);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(7)]
		object ReadTestResults([In] EnumSelfTestAction eAction);
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object ReadListedTestResults([In][MarshalAs(UnmanagedType.Struct)] object vaIds);
	}
}
