/*
 * Casts a COM object to IConnectionPointContainer on construction. Init fetches the connection
 * point for one hard-coded interface id and starts an empty helper list. Dispose runs Finalize and
 * then suppresses finalization.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{
	internal sealed partial class _IFmTransmitterEvents_EventProvider: _IFmTransmitterEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			Guid ipt_guid = new Guid(new byte[] {200,4,150,114,245,140,80,76,186,92,242,124,112,219,133,52});
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Null until Init runs; it holds the point that FindConnectionPoint returned.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		public _IFmTransmitterEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _IFmTransmitterEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
