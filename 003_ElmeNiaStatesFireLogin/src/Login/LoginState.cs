/*
 * Drives the login screen: it fills the server combo box, toggles the credential fields and login
 * button as the selection and input change, and on login pushes the chosen server and credentials
 * into FireConnectionLogic before finishing the state. Event handlers are attached in Start and
 * removed in Stop, so restarting the state does not stack subscriptions.
 */
using System;
using System.Windows.Controls;
using ElmeNia.Logics;
using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.States.FireLogin.Login
{
	internal class LoginState : BaseState
	{
		readonly RecoveryToolLogic recoveryToolLogic;
		LoginView view;

		internal LoginState(Frame frame, RecoveryToolLogic recoveryToolLogic)
		{
			View = new LoginView(frame);
			this.recoveryToolLogic = recoveryToolLogic;
		}

		public override void Start()
		{
			base.Start();
			// The view is resolved on each Start and kept so Stop can unsubscribe from the same
			// instance.
			view = View as LoginView;

			if (view != null) {
				view.Login += ViewLogin;
				view.SelectionChanged += ViewSelectionChanged;
				view.CredentialsChanged += ViewCredentialsChanged;
			}

            LoginPage page = View.Page as LoginPage;

            if (page != null)
            {
                // The server list is selectable only if the channel may change and there is more
                // than one configuration. For example, a single configuration leaves it disabled
                // even when changing is allowed.
                page.comboBoxFireServers.IsEnabled = recoveryToolLogic.FireConnectionLogic.ChannelCanBeChanged && recoveryToolLogic.FireConnectionLogic.GetServerConfigurationCount() > 1;
            }

            // The list is filled only when empty, so restarting the state keeps the items already
            // loaded.
            if (!AreThereAnyItemsInView()) {
				SetAllServerConfigurations();
			}
			// The selection is applied before the credential and button updates because both read
			// the selected item.
			SetSelectedFireConfiguration();
			SetCredentialsInView();
			SetLoginButtonInView();

			recoveryToolLogic.MainMenuLogic.EnableMenu();
		}

		public override void Stop()
		{
			base.Stop();
			if (view != null) {
				view.Login -= ViewLogin;
				view.SelectionChanged -= ViewSelectionChanged;
				view.CredentialsChanged -= ViewCredentialsChanged;
			}
		}

		private void ViewSelectionChanged(object sender, EventArgs e)
		{
			SetCredentialsInView();
			SetLoginButtonInView();
		}

		private void ViewCredentialsChanged(object sender, EventArgs e)
		{
			SetLoginButtonInView();
		}

		private void ViewLogin(object sender, LoginView.LoginEventArgs args)
		{
			// VPL info is cleared before the new server configuration is applied, so devices do
			// not keep data from the previous server.
			recoveryToolLogic.DeviceLogic.ClearVPLInfoForAllConnectedDevices();
			recoveryToolLogic.FireConnectionLogic.SetNewServerConfigurationBy(view.GetSelectedItem());
			// With null args, only the server configuration changes and the stored credentials are
			// left alone.
			if (args != null) {
				recoveryToolLogic.FireConnectionLogic.SetCredentials(args.UserName, args.Password);
			}

			// Finishing the state triggers the outer machine's default transition to please-wait.
			RaiseStateFinished(TransitionEventArgs.Empty);
		}

		private void SetSelectedFireConfiguration()
		{
			view.SetSelectedFireConfigurationInComboBox(recoveryToolLogic.FireConnectionLogic.GetSelectedConfigurationName());
		}

		private void SetAllServerConfigurations()
		{
			view.SetAllServerConfigurationsInComboBox(recoveryToolLogic.FireConnectionLogic.GetServerConfigurationNames());
		}

		private bool AreThereAnyItemsInView()
		{
			return view.AreThereAnyItemsInComboBox();
		}

		private void SetCredentialsInView()
		{
			var fireServerName = view.GetSelectedItem();
			var userName = recoveryToolLogic.FireConnectionLogic.GetFireServerUserNameSettings();

			if (recoveryToolLogic.FireConnectionLogic.CredentialsNeededToLogin(fireServerName)) {
				view.EnableCredentialsEntry(userName);
			} else {
				view.DisableCredentialsEntry();
			}
		}

		private void SetLoginButtonInView()
		{
			var fireServerName = view.GetSelectedItem();
			if (recoveryToolLogic.FireConnectionLogic.CredentialsNeededToLogin(fireServerName)) {
				// The button is disabled only when the selected server needs credentials and
				// either field is empty. A server without that requirement enables it even with
				// blank fields.
				if (view.IsLoginEmpty() || view.IsPasswordEmpty()) {
					view.DisableLoginButton();
					return;
				}
			}
			view.EnableLoginButton();
		}
	}
}
