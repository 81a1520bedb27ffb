/*
 * Wraps a creatable COM collection class so that .NET code can walk it with foreach through
 * IEnumerable.
 */
namespace Nokia.ProductApi.HardwareTest
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("AD6C55B9-94C3-4F66-A367-E3923391AB73")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class FmTransmitterRdsInfosClass : IFmTransmitterRdsInfos, FmTransmitterRdsInfos, IEnumerable
	{
		/// <summary>
		/// DispId -4 marks the standard COM new-enumerator member; the custom marshaler turns the
		/// COM enumerator it returns into a managed IEnumerator.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
}
