using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.StateMachine.Transitions
{
	/// <summary>
	/// Followed when the finished state reports the given status.
	/// </summary>
	public class StateStatusTransition : ConditionalTransition
	{
		readonly string status;

		public StateStatusTransition(BaseState targetState, string status)
			: base(targetState)
		{
			this.status = status;
		}

		public override bool IsConditionMet(BaseState finishedState)
		{
			return finishedState.Status == status;
		}
	}
}
