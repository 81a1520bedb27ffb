/*
 * Keeps a COM object as a connection-point container so that the connection point of one fixed
 * outgoing interface can be fetched later. Init performs that lookup and starts an empty
 * sink-helper list. Dispose runs Finalize at once and then tells the garbage collector to skip the
 * finalizer.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{

// *********************************************************************//
// DISPATCH INTERFACE : _ICurrentMeasurementEvents - Default Event Dispatch Interface
// *********************************************************************//

	internal sealed partial class _ICurrentMeasurementEvents_EventProvider: _ICurrentMeasurementEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// The GUID names the outgoing interface; FindConnectionPoint gives back the matching
			// connection point through tmp.
			Guid ipt_guid = new Guid(new byte[] {240,191,138,195,121,61,141,69,183,107,164,243,186,50,76,166});
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}





		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;



		public _ICurrentMeasurementEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _ICurrentMeasurementEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
