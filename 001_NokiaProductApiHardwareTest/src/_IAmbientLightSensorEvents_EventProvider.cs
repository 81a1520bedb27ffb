/*
 * Adapts a COM event source to .NET by keeping it as an IConnectionPointContainer. Init looks up
 * the connection point for a fixed interface id and resets the sink-helper list. Dispose finalizes
 * at once and then suppresses the later finalizer call.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{
	internal sealed partial class _IAmbientLightSensorEvents_EventProvider: _IAmbientLightSensorEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			Guid ipt_guid = new Guid(new byte[] {218,179,193,204,21,206,199,64,133,159,31,124,223,205,55,234});
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			// Init makes a new list each time it runs, so no sink helpers are kept from an earlier
			// connection point.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}





		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;



		public _IAmbientLightSensorEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}
		// IDisposable 

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _IAmbientLightSensorEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
