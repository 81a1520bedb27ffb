/*
 * Declares a COM interface that collects proximity sensor configuration entries through Add and
 * Clear, each forwarded to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest
{
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("BC05C84E-9694-49D8-86AA-5B550F84CA8B")]
	[ComImport]
	public interface IProximitySensorConfigurations
	{
		/// <summary>
		/// Each entry pairs a configuration target with an int activation state, both passed by
		/// value as In-only arguments.
		/// </summary>
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In] EnumProximitySensorConfigTarget eTarget, [In] int lActivationState);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		void Clear();
	}
}
