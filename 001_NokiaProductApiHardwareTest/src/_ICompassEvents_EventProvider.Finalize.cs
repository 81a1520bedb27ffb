namespace Nokia.ProductApi.HardwareTest
{
	/// <summary>
	/// Other half of the provider: the events of _ICompassEvents_Event, carried by the add_ and
	/// remove_ methods of the first half, and the Finalize that Dispose calls.
	/// </summary>
	internal sealed partial class _ICompassEvents_EventProvider
	{
		event _ICompassEvents_OnHeadingEventHandler _ICompassEvents_Event.OnHeading
		{
			add
			{
				this.add_OnHeading(value);
			}
			remove
			{
				this.remove_OnHeading(value);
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
				EventProviderRelease.Release(m_ConnectionPoint, m_aEventSinkHelpers, helper => ((_ICompassEvents_SinkHelper)helper).m_dwCookie);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
	} // _ICompassEvents_EventProvider
} // end of namespace Nokia.ProductApi.HardwareTest
// end of file
