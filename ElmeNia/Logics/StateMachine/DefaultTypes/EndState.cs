using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.StateMachine.DefaultTypes
{
	/// <summary>
	/// Has no transitions and finishes as soon as it starts, which finishes the machine.
	/// </summary>
	public class EndState : BaseState
	{
		public override void Start()
		{
			base.Start();
			RaiseStateFinished(TransitionEventArgs.Empty);
		}
	}
}
