/*
 * Lets .NET code subscribe to and unsubscribe from a COM object's OnHeading events through its
 * connection point. The first add_OnHeading runs Init to look up the connection point. Every add
 * creates its own sink helper, advises it, and stores its cookie and delegate in
 * m_aEventSinkHelpers. remove_OnHeading unadvises the first helper that holds an equal delegate.
 * When the last helper goes, it releases the connection point and the list, so the next add looks
 * them up again.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{

// *********************************************************************//
// DISPATCH INTERFACE : _ICompassEvents - Default Event Dispatch Interface
// *********************************************************************//

	internal sealed partial class _ICompassEvents_EventProvider: _ICompassEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			Guid ipt_guid = new Guid(new byte[] {183,9,53,3,198,101,223,68,142,208,114,41,73,218,76,155});
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}





		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		public void add_OnHeading(_ICompassEvents_OnHeadingEventHandler eventHandler)
		{
			// Add and remove both lock the instance, because both change m_ConnectionPoint and the
			// helper list.
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					this.Init() ;
				}
				_ICompassEvents_SinkHelper helper = new _ICompassEvents_SinkHelper() ;
				int cookie = 0 ;
				// Advise hands back the cookie that Unadvise needs later; adding the same handler
				// twice gives two separate subscriptions.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnHeadingDelegate = eventHandler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_OnHeading(_ICompassEvents_OnHeadingEventHandler eventHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperCount = m_aEventSinkHelpers.Count ;
					for (int index = 0 ; index < helperCount ; index ++)
					{
						_ICompassEvents_SinkHelper sinkHelper = (_ICompassEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Delegate equality matches the same method on the same target, and only
						// the first match is removed per call.
						if ((sinkHelper.m_OnHeadingDelegate != null) && ((sinkHelper.m_OnHeadingDelegate.Equals(eventHandler)) == true))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// helperCount was read before RemoveAt, so a value of 1 means the list
							// is now empty; the connection point is then released and both fields
							// are nulled.
							if (helperCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}


		public _ICompassEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _ICompassEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
