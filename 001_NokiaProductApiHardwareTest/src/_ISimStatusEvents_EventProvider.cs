/*
 * Stores a COM object as an IConnectionPointContainer. Init finds the connection point of a fixed
 * outgoing interface and creates an empty helper list. Dispose runs Finalize and then suppresses
 * finalization.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{
	internal sealed partial class _ISimStatusEvents_EventProvider: _ISimStatusEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			Guid ipt_guid = new Guid(new byte[] {66,67,78,28,32,0,25,70,144,218,87,28,5,65,100,97});
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}





		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;



		public _ISimStatusEvents_EventProvider(object container)
		{
			// The constructor does no lookup; the connection point stays null until Init runs.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _ISimStatusEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
