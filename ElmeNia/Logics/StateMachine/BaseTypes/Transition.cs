namespace ElmeNia.StateMachine.BaseTypes
{
	/// <summary>
	/// A way out of a finished state, leading to <see cref="TargetState"/>.
	/// </summary>
	public abstract class Transition
	{
		protected Transition(BaseState targetState)
		{
			TargetState = targetState;
		}

		public BaseState TargetState { get; private set; }
	}
}
