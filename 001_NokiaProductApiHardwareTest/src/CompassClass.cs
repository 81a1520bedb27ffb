/*
 * Maps the COM compass object into managed code behind the ICompass, ICompass2 and ICompass3
 * interfaces over one native object. Each extern member forwards to native code. The public
 * virtual members serve calls on the class and through interfaces that have no explicit members
 * here. The explicit ICompass2 and ICompass3 members serve calls made through those references.
 * The CompassCalibration property exists only as explicit members, so a CompassClass reference
 * must be cast to ICompass2 or ICompass3 to reach it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Nokia.ProductApi.HardwareTest;

namespace Nokia.ProductApi.HardwareTest
{
	// TYPES DEFINED IN THIS FILE
	// CompassClass

	/// <summary>
	/// ICompass3 coclass.
	/// </summary>
	[ComImport]
	[Guid("DB2892BE-24E7-410B-A22C-FB6F66A739E5")]
	[ComSourceInterfaces("Nokia.ProductApi.HardwareTest._ICompassEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CompassClass : ICompass, Compass, _ICompassEvents_Event, ICompass2, ICompass3
	{
		/// <summary>
		/// The native object raises OnHeading through the _ICompassEvents source interface, while
		/// ReadHeading returns a single double reading when called.
		/// </summary>
		public virtual extern event _ICompassEvents_OnHeadingEventHandler OnHeading;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void SetMode([In] EnumCompassMode eMode);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern double ReadHeading();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void SetContinuousHeadingUpdate([In] bool bUpdate);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ICompassRawData ReadRawData();
		/// <summary>
		/// Declination crosses the boundary as a plain int in both directions, and WriteDeclination
		/// takes the same type that ReadDeclination returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern int ReadDeclination();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void WriteDeclination([In] int lDeclination);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ICompass2.SetMode([In] EnumCompassMode eMode);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double ICompass2.ReadHeading();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ICompass2.SetContinuousHeadingUpdate([In] bool bUpdate);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern ICompassRawData ICompass2.ReadRawData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern int ICompass2.ReadDeclination();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ICompass2.WriteDeclination([In] int lDeclination);
		/// <summary>
		/// There is no public CompassCalibration property, so this getter can only be reached by
		/// casting the object to ICompass2.
		/// </summary>
		extern CompassCalibration ICompass2.CompassCalibration
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ICompassRawData ReadMagnetometerRawData();
		/// <summary>
		/// The public member is the ICompass3 slot and returns its EnumMagnetometerSelfTestStatus;
		/// the ICompass2 slot, which returns nothing, is implemented explicitly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern EnumMagnetometerSelfTestStatus RunMagnetometerSelfTest();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ICompass3.SetMode([In] EnumCompassMode eMode);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double ICompass3.ReadHeading();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ICompass3.SetContinuousHeadingUpdate([In] bool bUpdate);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern ICompassRawData ICompass3.ReadRawData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern int ICompass3.ReadDeclination();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ICompass3.WriteDeclination([In] int lDeclination);
		/// <summary>
		/// Like the ICompass2 getter, this one can only be reached through an ICompass3 reference.
		/// </summary>
		extern CompassCalibration ICompass3.CompassCalibration
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern ICompassRawData ICompass3.ReadMagnetometerRawData();
		/// <summary>
		/// A call to RunMagnetometerSelfTest through an ICompass2 reference gives no status back.
		/// Call it on the class or through an ICompass3 reference to get the
		/// EnumMagnetometerSelfTestStatus.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ICompass2.RunMagnetometerSelfTest();
	}
}
