/*
 * Stores a COM event source as a connection-point container and, in Init, requests the connection
 * point whose interface id is fixed in code, along with a fresh list for sink helpers. Dispose
 * runs Finalize immediately and removes the object from finalization.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{

// *********************************************************************//
// DISPATCH INTERFACE : _IBottomConnectorTestEvents - Default Event Dispatch Interface
// *********************************************************************//

	internal sealed partial class _IBottomConnectorTestEvents_EventProvider: _IBottomConnectorTestEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// The byte array is the id of the outgoing interface whose connection point is
			// requested; a Guid built from a byte array needs exactly 16 bytes.
			Guid ipt_guid = new Guid(new byte[] {55,194,3,185,113,94,225,69,185,66,147,184,238,227,72,193});
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}





		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;



		public _IBottomConnectorTestEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _IBottomConnectorTestEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
