using ElmeNia.Logics;
using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.States.FireLogin.Transitions
{
	/// <summary>
	/// Holds once a connection to the server has been established in this run.
	/// </summary>
	internal class OneTimeConnectionEstablishedTransition : ConditionalTransition
	{
		readonly RecoveryToolLogic recoveryToolLogic;

		internal OneTimeConnectionEstablishedTransition(BaseState targetState, RecoveryToolLogic recoveryToolLogic)
			: base(targetState)
		{
			this.recoveryToolLogic = recoveryToolLogic;
		}

		public override bool IsConditionMet(BaseState finishedState)
		{
			return recoveryToolLogic.FireConnectionLogic.IsConnectionEstablished;
		}
	}
}
