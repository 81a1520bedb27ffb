/*
 * Wraps a COM connection-point container so that events of one outgoing interface can be reached
 * from .NET. The constructor only stores the container. The lookup waits for Init, which fetches
 * the connection point by its fixed id and prepares an empty list for sink helpers. Dispose calls
 * Finalize directly and then suppresses it.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{

// *********************************************************************//
// DISPATCH INTERFACE : _IBootModeEvents - Default Event Dispatch Interface
// *********************************************************************//

	internal sealed partial class _IBootModeEvents_EventProvider: _IBootModeEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			Guid ipt_guid = new Guid(new byte[] {47,246,53,223,195,198,144,66,144,123,142,196,223,179,142,20});
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}





		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;



		public _IBootModeEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 

		public void Dispose()
		{
			// Finalize is called first so that its work happens now; SuppressFinalize then stops
			// the garbage collector from running it a second time.
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _IBootModeEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
