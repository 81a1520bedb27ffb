using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.StateMachine.Transitions
{
	/// <summary>
	/// Followed after a finish without error when no conditional transition holds.
	/// </summary>
	public class DefaultTransition : Transition
	{
		public DefaultTransition(BaseState targetState)
			: base(targetState)
		{
		}
	}
}
