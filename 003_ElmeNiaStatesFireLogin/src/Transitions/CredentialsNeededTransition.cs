/*
 * A conditional transition to its target state, taken when the currently selected server
 * configuration requires authentication.
 */
using ElmeNia.Logics.InternetConnection;
using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.States.FireLogin.Transitions
{
	/// <summary>
	/// Holds when the selected server configuration needs credentials to log in.
	/// </summary>
	internal class CredentialsNeededTransition : ConditionalTransition
	{
		readonly FireConnectionLogic fireConnectionLogic;

		internal CredentialsNeededTransition(BaseState targetState, FireConnectionLogic fireConnectionLogic)
			: base(targetState)
		{
			this.fireConnectionLogic = fireConnectionLogic;
		}

		public override bool IsConditionMet(BaseState finishedState)
		{
			// The finished state is ignored; when no configuration matches the selected name, the
			// result is false.
			return fireConnectionLogic.CredentialsNeededToLogin(fireConnectionLogic.GetSelectedConfigurationName());
		}
	}
}
