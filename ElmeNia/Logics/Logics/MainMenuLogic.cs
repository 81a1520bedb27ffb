using System;
using ElmeNia.Logics.InternetConnection;

namespace ElmeNia.Logics
{
	/// <summary>
	/// The state of the main window's menu; the window redraws the menu on <see cref="MenuChanged"/>.
	/// The menu is disabled until a state enables it.
	/// </summary>
	public class MainMenuLogic
	{
		readonly FireConnectionLogic fireConnectionLogic;

		public MainMenuLogic(FireConnectionLogic fireConnectionLogic)
		{
			this.fireConnectionLogic = fireConnectionLogic;
		}

		public event EventHandler MenuChanged;

		public bool IsMenuEnabled { get; private set; }

		/// <summary>
		/// The header of the server configuration item: the current server configuration.
		/// </summary>
		public string ServerConfigurationMenuItemHeader { get; private set; }

		public void SetServerConfigurationMenuItem()
		{
			ServerConfigurationMenuItemHeader = "Server: " + fireConnectionLogic.GetSelectedConfigurationName();
			RaiseMenuChanged();
		}

		public void EnableMenu()
		{
			IsMenuEnabled = true;
			RaiseMenuChanged();
		}

		void RaiseMenuChanged()
		{
			var handler = MenuChanged;
			if (handler != null) {
				handler(this, EventArgs.Empty);
			}
		}
	}
}
