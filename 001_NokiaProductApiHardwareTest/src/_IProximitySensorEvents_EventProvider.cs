/*
 * Lets .NET code subscribe to a COM object's OnData and OnUnitData events through one shared
 * connection point and one shared list of sink helpers. The first add of either kind runs Init.
 * Each add advises a new helper that carries only the delegate of its own event, plus its cookie.
 * Each remove unadvises the first helper whose matching delegate equals the handler. When the
 * shared list had only one helper, the remove also releases the connection point and clears both
 * fields, so the next add starts over. All four methods lock the instance.
 */
using System;

namespace Nokia.ProductApi.HardwareTest
{

// *********************************************************************//
// DISPATCH INTERFACE : _IProximitySensorEvents - Default Event Dispatch Interface
// *********************************************************************//

	internal sealed partial class _IProximitySensorEvents_EventProvider: _IProximitySensorEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			Guid ipt_guid = new Guid(new byte[] {94,176,52,195,156,229,62,77,139,248,39,186,189,56,32,97});
			m_ConnectionPointContainer.FindConnectionPoint(ref  ipt_guid, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public void add_OnData(_IProximitySensorEvents_OnDataEventHandler eventHandler)
		{
			lock(this)
			{
				// The null check makes the lookup lazy; Init also runs again after the last remove
				// has nulled the connection point.
				if (m_ConnectionPoint == null)
				{
					this.Init() ;
				}
				_IProximitySensorEvents_SinkHelper helper = new _IProximitySensorEvents_SinkHelper() ;
				int cookie = 0 ;
				// Each call advises its own helper, so a handler added twice gets two cookies and
				// needs two removes.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnDataDelegate = eventHandler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_OnData(_IProximitySensorEvents_OnDataEventHandler eventHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// The count covers helpers of both event kinds, because OnData and OnUnitData
					// share this list.
					int helperCount = m_aEventSinkHelpers.Count ;
					for (int index = 0 ; index < helperCount ; index ++)
					{
						_IProximitySensorEvents_SinkHelper sinkHelper = (_IProximitySensorEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Helpers made by add_OnUnitData leave m_OnDataDelegate null, so the null
						// check skips them here.
						if ((sinkHelper.m_OnDataDelegate != null) && ((sinkHelper.m_OnDataDelegate.Equals(eventHandler)) == true))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Example: with one OnData and one OnUnitData helper, removing OnData
							// sees a count of 2 and keeps the connection point; removing
							// OnUnitData afterwards sees 1 and releases it.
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

		public void add_OnUnitData(_IProximitySensorEvents_OnUnitDataEventHandler eventHandler)
		{
			lock(this)
			{
				// This mirrors add_OnData, except that the helper's m_OnUnitDataDelegate is set
				// instead.
				if (m_ConnectionPoint == null)
				{
					this.Init() ;
				}
				_IProximitySensorEvents_SinkHelper helper = new _IProximitySensorEvents_SinkHelper() ;
				int cookie = 0 ;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnUnitDataDelegate = eventHandler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_OnUnitData(_IProximitySensorEvents_OnUnitDataEventHandler eventHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperCount = m_aEventSinkHelpers.Count ;
					for (int index = 0 ; index < helperCount ; index ++)
					{
						_IProximitySensorEvents_SinkHelper sinkHelper = (_IProximitySensorEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Only the first matching helper is unadvised and removed; break ends the
						// loop right after, so removing from the list while looping does not skip
						// items.
						if ((sinkHelper.m_OnUnitDataDelegate != null) && ((sinkHelper.m_OnUnitDataDelegate.Equals(eventHandler)) == true))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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


		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		public _IProximitySensorEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDisposable 

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	} // _IProximitySensorEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
