/*
 * Lets .NET code create a COM class and read its current power level; the runtime passes each read
 * to the COM object.
 */
namespace Nokia.ProductApi.HardwareTest
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("85A6EACA-A260-4E90-9B6A-C583B22C898A")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class FmTransmitterPowerSettingsClass : IFmTransmitterPowerSettings, FmTransmitterPowerSettings, IFmTransmitterPowerSettings2
	{
		/// <summary>
		/// Explicit implementation, so callers can read this only through an
		/// IFmTransmitterPowerSettings2 reference.
		/// </summary>
		extern int IFmTransmitterPowerSettings2.CurrentPowerLevel
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

	}
}
