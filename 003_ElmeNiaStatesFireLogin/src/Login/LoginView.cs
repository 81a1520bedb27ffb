/*
 * Wraps the login page for the login step. The constructor turns the server list's selection
 * changes into SelectionChanged, edits of user name or password into CredentialsChanged, and the
 * login button into Login. The step drives the page through the helper methods. They fill and
 * select the server list, enable or disable credentials entry and the login button, and report
 * whether fields are empty.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.States.FireLogin.Login
{
	/// <summary>
	/// The login screen: the server list, user name and password entry and the login button.
	/// </summary>
	internal class LoginView : BaseView
	{
		readonly LoginPage page;

		internal LoginView(Frame frame)
			: base(frame, new LoginPage())
		{
			// The base class exposes the page only as Page; the cast gives typed access to its
			// named controls.
			page = (LoginPage)Page;
			// Raise reads the event field each time a change fires, so handlers added after
			// construction are still reached.
			page.comboBoxFireServers.SelectionChanged += (sender, e) => Raise(SelectionChanged);
			page.textBoxUserName.TextChanged += (sender, e) => Raise(CredentialsChanged);
			page.passwordBox.PasswordChanged += (sender, e) => Raise(CredentialsChanged);
			page.buttonLogin.Click += ButtonLoginClick;
		}

		/// <summary>
		/// Raised by the login button; the arguments are null when the credentials entry is disabled.
		/// </summary>
		internal event EventHandler<LoginEventArgs> Login;

		internal event EventHandler SelectionChanged;

		internal event EventHandler CredentialsChanged;

		internal string GetSelectedItem()
		{
			// Null when nothing is selected.
			return page.comboBoxFireServers.SelectedItem as string;
		}

		internal void SetSelectedFireConfigurationInComboBox(string fireServerName)
		{
			page.comboBoxFireServers.SelectedItem = fireServerName;
		}

		internal void SetAllServerConfigurationsInComboBox(IEnumerable<string> fireServerNames)
		{
			// Clearing also drops any current selection, which raises SelectionChanged and so this
			// view's SelectionChanged.
			page.comboBoxFireServers.Items.Clear();
			foreach (var name in fireServerNames) {
				page.comboBoxFireServers.Items.Add(name);
			}
		}

		internal bool AreThereAnyItemsInComboBox()
		{
			return page.comboBoxFireServers.Items.Count > 0;
		}

		/// <summary>
		/// Enables user name and password; an empty user name box gets the saved user name.
		/// </summary>
		internal void EnableCredentialsEntry(string userName)
		{
			// Only an empty box is filled, so text the user already typed survives re-enabling; a
			// null saved name leaves the box empty.
			if (page.textBoxUserName.Text.Length == 0) {
				page.textBoxUserName.Text = userName ?? string.Empty;
			}
			page.textBoxUserName.IsEnabled = true;
			page.passwordBox.IsEnabled = true;
		}

		internal void DisableCredentialsEntry()
		{
			page.textBoxUserName.IsEnabled = false;
			page.passwordBox.IsEnabled = false;
		}

		internal bool IsLoginEmpty()
		{
			return page.textBoxUserName.Text.Length == 0;
		}

		internal bool IsPasswordEmpty()
		{
			// SecurePassword's length tells emptiness without taking the password as a plain
			// string.
			return page.passwordBox.SecurePassword.Length == 0;
		}

		internal void EnableLoginButton()
		{
			page.buttonLogin.IsEnabled = true;
		}

		internal void DisableLoginButton()
		{
			page.buttonLogin.IsEnabled = false;
		}

		void ButtonLoginClick(object sender, RoutedEventArgs e)
		{
			// The password is taken as plain text only here, at the moment of login.
			var args = page.textBoxUserName.IsEnabled ? new LoginEventArgs(page.textBoxUserName.Text, page.passwordBox.Password) : null;
			// Copied to a local so a handler removed between the null check and the call cannot
			// cause a call on null.
			var handler = Login;
			if (handler != null) {
				handler(this, args);
			}
		}

		void Raise(EventHandler handler)
		{
			if (handler != null) {
				handler(this, EventArgs.Empty);
			}
		}

		internal class LoginEventArgs : EventArgs
		{
			internal LoginEventArgs(string userName, string password)
			{
				UserName = userName;
				Password = password;
			}

			internal string UserName { get; private set; }

			internal string Password { get; private set; }
		}
	}
}
