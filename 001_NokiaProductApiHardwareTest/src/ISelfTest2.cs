/*
 * Declares a second COM self-test interface that splits running into a start call and a later
 * wait. StartTests or StartListedTests begins the tests and returns nothing, and WaitTestResults
 * later returns the outcome as a VARIANT-marshalled object. The read and detailed-test members
 * keep the same signatures as in ISelfTest, though their DispIds are one higher because StartTests
 * and WaitTestResults take the first two.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	[ComImport]
	[Guid("CC228E44-5164-42CD-A504-82B6190785E8")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISelfTest2
	{
		/// <summary>
		/// Returns no results; the results are collected later through WaitTestResults.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void StartTests([In] EnumSelfTestAction eAction);
		/// <summary>
		/// Takes no arguments, so it returns whichever result the native object holds from the
		/// latest start call.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object WaitTestResults();
		/// <summary>
		/// Takes the test IDs as a VARIANT like the listed reads, and like StartTests it returns
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void StartListedTests([In][MarshalAs(UnmanagedType.Struct)] object vaIds);
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object RunDetailedTest([In] int lIndex, out EnumSelfTestResultCode peResult);
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object ReadTestIDs([In] EnumSelfTestAction eAction);
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object ReadTestNames([In] EnumSelfTestAction eAction);
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object ReadListedTestNames([In][MarshalAs(UnmanagedType.Struct)] object vaIds);
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		object ReadTestResults([In] EnumSelfTestAction eAction);
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object ReadListedTestResults([In][MarshalAs(UnmanagedType.Struct)] object vaIds);
	}
}
