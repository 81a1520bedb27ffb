/*
 * Exposes a COM class for bottom connector tests to managed code. Every method is an extern
 * InternalCall, so the runtime forwards each call to the COM object created from the class GUID,
 * and no managed logic runs here. Going by the signatures, one path gets an IBottomConnectorItems
 * from CreateConnectorItems and passes it to Run, which returns another. A second path gets an
 * IBottomConnectorItems2 from CreateConnectorItems2, hands it to Execute and reads it back through
 * GetResults. RunUsbTest and GetUsbTestResults each take a timeout and form a separate USB path.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Nokia.ProductApi.HardwareTest;

namespace Nokia.ProductApi.HardwareTest
{
	// TYPES DEFINED IN THIS FILE
	// BottomConnectorTestClass

	/// <summary>
	/// IBottomConnectorTest3 coclass.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("36B8BA7F-A368-4997-B3F9-955C8BB13751")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IBottomConnectorTestEvents\0\0")]
	public class BottomConnectorTestClass : IBottomConnectorTest, BottomConnectorTest, _IBottomConnectorTestEvents_Event, IBottomConnectorTest2, IBottomConnectorTest3
	{
		/// <summary>
		/// The DispId values must match the type library, because late-bound callers invoke methods
		/// by these numbers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBottomConnectorItems Run([In] [MarshalAs(UnmanagedType.Interface)] IBottomConnectorItems pIBottomConnectorItems);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBottomConnectorItems CreateConnectorItems();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		public virtual extern void Start();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		public virtual extern void Stop();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Deinitialize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBottomConnectorItems2 CreateConnectorItems2();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute([In] [MarshalAs(UnmanagedType.Interface)] IBottomConnectorItems2 pIBottomConnectorItems2);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBottomConnectorItems2 GetResults([In] [MarshalAs(UnmanagedType.Interface)] IBottomConnectorItems2 pIBottomConnectorItems2);
		/// <summary>
		/// These explicit members are reached only through an IBottomConnectorTest3 reference.
		/// Calls made on the class itself, or through interfaces that have no explicit members
		/// here, bind to the public virtual members above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IBottomConnectorTest3.Initialize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IBottomConnectorTest3.Deinitialize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IBottomConnectorItems2 IBottomConnectorTest3.CreateConnectorItems2();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IBottomConnectorTest3.Execute([In] [MarshalAs(UnmanagedType.Interface)] IBottomConnectorItems2 pIBottomConnectorItems2);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IBottomConnectorItems2 IBottomConnectorTest3.GetResults([In] [MarshalAs(UnmanagedType.Interface)] IBottomConnectorItems2 pIBottomConnectorItems2);
		/// <summary>
		/// lTimeout is marshalled as a plain int, and its unit and limits are set by the COM
		/// implementation.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RunUsbTest([In] EnumUsbTestAction eAction, [In] int lTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UsbTestResults GetUsbTestResults([In] int lTimeout);
	}
}
