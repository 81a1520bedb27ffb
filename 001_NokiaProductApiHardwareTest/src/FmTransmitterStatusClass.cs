/*
 * Lets .NET code create a COM class that reports device state, frequency, band limits, power and
 * chip values as read-only properties. Every getter is extern with InternalCall, so each read goes
 * to the COM object and managed code keeps no copy.
 */
namespace Nokia.ProductApi.HardwareTest
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// With ComImport, constructing this class with new creates the COM object registered under
	/// this Guid.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2D5C7031-CD5A-4DAD-B3EC-6CC791840994")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class FmTransmitterStatusClass : IFmTransmitterStatus, FmTransmitterStatus, IFmTransmitterStatus2
	{
		/// <summary>
		/// As an explicit implementation, each property here is reachable only through an
		/// IFmTransmitterStatus2 reference, not the class type.
		/// </summary>
		extern EnumFmTransmitterDeviceState IFmTransmitterStatus2.DeviceStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IFmTransmitterStatus2.Frequency
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern EnumFmTransmitterPreEmphasis IFmTransmitterStatus2.PreEmphasis
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern EnumFmTransmitterStandardizationBody IFmTransmitterStatus2.StandardizationBody
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IFmTransmitterStatus2.ChannelSpacing
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IFmTransmitterStatus2.Power
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IFmTransmitterStatus2.BandStart
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IFmTransmitterStatus2.BandEnd
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IFmTransmitterStatus2.MobileCountryCode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IFmTransmitterStatus2.AccessoryPower
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern EnumFmTransmitterChipId IFmTransmitterStatus2.ChipId
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The collection comes back as a COM interface pointer, which the runtime wraps in a
		/// managed object.
		/// </summary>
		extern IFmTransmitterPsNames IFmTransmitterStatus2.PsNames
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

	}
}
