/*
 * Exposes a COM object's outgoing event interface as a .NET event provider. The constructor keeps
 * the source object as a connection-point container. Init asks that container for the connection
 * point of one interface id that is fixed in code, and starts an empty sink-helper list. Dispose
 * runs Finalize and then tells the garbage collector not to run it again.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{

// *********************************************************************//
// DISPATCH INTERFACE : _IAccessoryModeEvents - Default Event Dispatch Interface
// *********************************************************************//

	internal sealed partial class _IAccessoryModeEvents_EventProvider: _IAccessoryModeEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			Guid ipt_guid = new Guid(new byte[] {40,93,45,119,241,87,170,75,177,188,67,61,167,128,32,157});
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}





		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;



		public _IAccessoryModeEvents_EventProvider(object container)
		{
			// The cast throws InvalidCastException when the object does not implement
			// IConnectionPointContainer.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _IAccessoryModeEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
