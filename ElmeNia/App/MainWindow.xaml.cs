using System;
using System.Windows;
using System.Windows.Controls;
using ElmeNia.Logics;
using ElmeNia.StateMachine.BaseTypes;
using ElmeNia.States.FireLogin;

namespace ElmeNia
{
	/// <summary>
	/// The main window: the menu and the frame the states show their pages in. On start-up it starts
	/// the program's logic and runs the login step.
	/// </summary>
	public partial class MainWindow : Window
	{
		readonly RecoveryToolLogic recoveryToolLogic = new RecoveryToolLogic();
		FireLoginState fireLoginState;
		bool loginStepRunning;

		public MainWindow()
		{
			InitializeComponent();
			Loaded += MainWindowLoaded;
			Closed += MainWindowClosed;
		}

		void MainWindowLoaded(object sender, RoutedEventArgs e)
		{
			recoveryToolLogic.Start();
			recoveryToolLogic.MainMenuLogic.MenuChanged += MainMenuLogicMenuChanged;

			fireLoginState = new FireLoginState(frame, recoveryToolLogic);
			fireLoginState.StateFinished += FireLoginStateFinished;
			StartLoginStep();
		}

		void StartLoginStep()
		{
			loginStepRunning = true;
			fireLoginState.Start();
		}

		/// <summary>
		/// After the login step the menu is enabled and names the server now in use.
		/// </summary>
		void FireLoginStateFinished(object sender, TransitionEventArgs e)
		{
			loginStepRunning = false;
			frame.Navigate(new TextBlock { Text = recoveryToolLogic.FireConnectionLogic.IsConnectionEstablished ? "Connected to the firmware server." : "Not connected to the firmware server.", Margin = new Thickness(20) });
			recoveryToolLogic.MainMenuLogic.SetServerConfigurationMenuItem();
			recoveryToolLogic.MainMenuLogic.EnableMenu();
		}

		void MainMenuLogicMenuChanged(object sender, EventArgs e)
		{
			menu.IsEnabled = recoveryToolLogic.MainMenuLogic.IsMenuEnabled;
			menuItemServerConfiguration.Header = recoveryToolLogic.MainMenuLogic.ServerConfigurationMenuItemHeader;
		}

		/// <summary>
		/// The server item runs the login step again, to log in anew or choose another server.
		/// </summary>
		void MenuItemServerConfigurationClick(object sender, RoutedEventArgs e)
		{
			if (!loginStepRunning) {
				StartLoginStep();
			}
		}

		void MenuItemExitClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		void MainWindowClosed(object sender, EventArgs e)
		{
			if (fireLoginState != null) {
				fireLoginState.Stop();
				fireLoginState.Dispose();
			}
			recoveryToolLogic.Stop();
		}
	}
}
