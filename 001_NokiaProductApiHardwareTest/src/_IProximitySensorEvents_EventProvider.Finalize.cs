namespace Nokia.ProductApi.HardwareTest
{
	/// <summary>
	/// Other half of the provider: the events of _IProximitySensorEvents_Event, carried by the add_ and
	/// remove_ methods of the first half, and the Finalize that Dispose calls.
	/// </summary>
	internal sealed partial class _IProximitySensorEvents_EventProvider
	{
		event _IProximitySensorEvents_OnDataEventHandler _IProximitySensorEvents_Event.OnData
		{
			add
			{
				this.add_OnData(value);
			}
			remove
			{
				this.remove_OnData(value);
			}
		}

		event _IProximitySensorEvents_OnUnitDataEventHandler _IProximitySensorEvents_Event.OnUnitData
		{
			add
			{
				this.add_OnUnitData(value);
			}
			remove
			{
				this.remove_OnUnitData(value);
			}
		}

		/// <summary>
		/// Unadvises every sink still connected and releases the connection point; the next handler added
		/// connects again. Dispose calls it by name, which is why it is a method and not a destructor.
		/// </summary>
		public void Finalize()
		{
			lock(this)
			{
				EventProviderRelease.Release(m_ConnectionPoint, m_aEventSinkHelpers, helper => ((_IProximitySensorEvents_SinkHelper)helper).m_dwCookie);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
	} // _IProximitySensorEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
