using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.StateMachine.DefaultTypes
{
	/// <summary>
	/// Finishes as soon as it starts, so the machine picks its first real state by the start
	/// state's transitions.
	/// </summary>
	public class StartState : BaseState
	{
		public override void Start()
		{
			base.Start();
			RaiseStateFinished(TransitionEventArgs.Empty);
		}
	}
}
