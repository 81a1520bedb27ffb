using System.Windows;
using System.Windows.Controls;
using ElmeNia.Logics;
using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.States.FireLogin.Errors
{
	/// <summary>
	/// Shows that the server refused the login or could not be reached. "Try again" finishes with
	/// the status TriedAgain; "Continue without server" finishes without a status.
	/// </summary>
	internal class LoginErrorState : BaseState
	{
		internal const string TriedAgain = "TriedAgain";

		readonly RecoveryToolLogic recoveryToolLogic;
		readonly LoginErrorPage page = new LoginErrorPage();

		internal LoginErrorState(Frame frame, RecoveryToolLogic recoveryToolLogic)
		{
			View = new BaseView(frame, page);
			this.recoveryToolLogic = recoveryToolLogic;
		}

		public override void Start()
		{
			base.Start();
			page.textBlockMessage.Text = "Could not log in to the firmware server \"" + recoveryToolLogic.FireConnectionLogic.GetSelectedConfigurationName() +
				"\". Check the user name, the password and the network connection.";
			page.buttonTryAgain.Click += ButtonTryAgainClick;
			page.buttonContinue.Click += ButtonContinueClick;
		}

		public override void Stop()
		{
			base.Stop();
			page.buttonTryAgain.Click -= ButtonTryAgainClick;
			page.buttonContinue.Click -= ButtonContinueClick;
		}

		void ButtonTryAgainClick(object sender, RoutedEventArgs e)
		{
			Status = TriedAgain;
			RaiseStateFinished(TransitionEventArgs.Empty);
		}

		void ButtonContinueClick(object sender, RoutedEventArgs e)
		{
			RaiseStateFinished(TransitionEventArgs.Empty);
		}
	}
}
