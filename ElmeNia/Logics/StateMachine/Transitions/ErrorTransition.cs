using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.StateMachine.Transitions
{
	/// <summary>
	/// Followed after a finish with an error code, either for that code or as the default.
	/// </summary>
	public class ErrorTransition : Transition
	{
		public ErrorTransition(BaseState targetState)
			: base(targetState)
		{
		}
	}
}
