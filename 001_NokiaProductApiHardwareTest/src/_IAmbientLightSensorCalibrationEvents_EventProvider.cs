/*
 * Holds a COM object as a connection-point container so that a connection point for one fixed
 * outgoing interface can be looked up on demand. Init stores the point it finds and a new, empty
 * list for sink helpers. Dispose runs Finalize and then suppresses the finalizer.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{
	internal sealed partial class _IAmbientLightSensorCalibrationEvents_EventProvider: _IAmbientLightSensorCalibrationEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			Guid ipt_guid = new Guid(new byte[] {2,237,36,3,92,236,21,71,148,193,170,225,32,37,56,244});
			// FindConnectionPoint reports the connection point through tmp, which is then kept in
			// m_ConnectionPoint.
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}





		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;



		public _IAmbientLightSensorCalibrationEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}

	} // _IAmbientLightSensorCalibrationEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
