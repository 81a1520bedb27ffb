/*
 * Wraps the COM current measurement object. Only AddStep carries the mode, level, channel and
 * on-time, while RunSequence and ClearSequence take no arguments. The steps to run must therefore
 * be kept by the native object between these calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Nokia.ProductApi.HardwareTest;

namespace Nokia.ProductApi.HardwareTest
{
	// TYPES DEFINED IN THIS FILE
	// CurrentMeasurementClass

	/// <summary>
	/// CurrentMeasurement coclass.
	/// </summary>
	[ComImport]
	[ComSourceInterfaces("Nokia.ProductApi.HardwareTest._ICurrentMeasurementEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("808FB2BE-D142-4E6B-9B9D-2B4557500D59")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CurrentMeasurementClass : ICurrentMeasurement, CurrentMeasurement, _ICurrentMeasurementEvents_Event
	{
		/// <summary>
		/// The units and ranges of lLevel, lChannel and lOnTime are set by the native
		/// implementation.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void AddStep([In] EnumCurrentMeasurementMode eMode, [In] int lLevel, [In] int lChannel, [In] int lOnTime);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void RunSequence();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ClearSequence();
	}
}
