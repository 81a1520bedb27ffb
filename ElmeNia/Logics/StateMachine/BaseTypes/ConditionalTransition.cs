namespace ElmeNia.StateMachine.BaseTypes
{
	/// <summary>
	/// A transition followed only when its condition holds as the state finishes.
	/// </summary>
	public abstract class ConditionalTransition : Transition
	{
		protected ConditionalTransition(BaseState targetState)
			: base(targetState)
		{
		}

		public abstract bool IsConditionMet(BaseState finishedState);
	}
}
