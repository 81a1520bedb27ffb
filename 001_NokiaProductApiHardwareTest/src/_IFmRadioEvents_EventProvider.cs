/*
 * Holds a COM event source cast to IConnectionPointContainer. Init fetches the connection point
 * for a fixed interface id, stores it, and replaces the sink-helper list with an empty one.
 * Dispose runs Finalize and then suppresses the finalizer.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{

// *********************************************************************//
// DISPATCH INTERFACE : _IFmRadioEvents - Default Event Dispatch Interface
// *********************************************************************//

	internal sealed partial class _IFmRadioEvents_EventProvider: _IFmRadioEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			Guid ipt_guid = new Guid(new byte[] {163,105,61,203,51,79,239,67,150,147,106,24,136,215,36,128});
			// The connection point arrives through the out parameter and is stored only after the
			// call returns.
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}





		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;



		public _IFmRadioEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _IFmRadioEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
