using System.Windows.Controls;
using ElmeNia.Logics;
using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.States.FireLogin.Errors
{
	/// <summary>
	/// Shows that the login step could not start: the selected server needs a login that was not
	/// given. It has no way out.
	/// </summary>
	internal class InitializationErrorState : BaseState
	{
		readonly RecoveryToolLogic recoveryToolLogic;
		readonly Frame frame;

		internal InitializationErrorState(Frame frame, RecoveryToolLogic recoveryToolLogic)
		{
			this.frame = frame;
			this.recoveryToolLogic = recoveryToolLogic;
		}

		public override void Start()
		{
			View = new BaseView(frame, new MessagePage("The firmware server \"" + recoveryToolLogic.FireConnectionLogic.GetSelectedConfigurationName() +
				"\" needs a user name and password, but none were given."));
			base.Start();
		}
	}
}
