using System;
using System.Collections.Generic;

namespace ElmeNia.StateMachine.BaseTypes
{
	/// <summary>
	/// A state that runs a nested machine of states; it finishes when the nested machine reaches a
	/// state with no way out.
	/// </summary>
	public abstract class StateMachineState : BaseState
	{
		protected StateMachineState()
		{
			Machine = new NestedMachine();
			Machine.Finished += MachineFinished;
		}

		protected NestedMachine Machine { get; private set; }

		public override void Start()
		{
			base.Start();
			Machine.Start();
		}

		public override void Stop()
		{
			Machine.Stop();
			base.Stop();
		}

		void MachineFinished(object sender, TransitionEventArgs e)
		{
			RaiseStateFinished(e);
		}

		/// <summary>
		/// Runs its states, starting with the first one added. When the current state finishes it is
		/// stopped and the transition it names is followed, also to a state that was not added (an
		/// end state); with no transition, the machine finishes.
		/// </summary>
		protected class NestedMachine
		{
			readonly List<BaseState> states = new List<BaseState>();
			BaseState current;

			public event EventHandler<TransitionEventArgs> Finished;

			public void AddState(BaseState state)
			{
				states.Add(state);
			}

			public void Start()
			{
				Stop();
				Enter(states[0]);
			}

			public void Stop()
			{
				if (current != null) {
					Leave(current);
				}
			}

			void Enter(BaseState state)
			{
				current = state;
				state.StateFinished += StateFinished;
				state.Start();
			}

			void Leave(BaseState state)
			{
				current = null;
				state.StateFinished -= StateFinished;
				state.Stop();
			}

			void StateFinished(object sender, TransitionEventArgs e)
			{
				var state = (BaseState)sender;
				Leave(state);
				var transition = state.GetTransition(e);
				if (transition == null) {
					var handler = Finished;
					if (handler != null) {
						handler(this, e);
					}
					return;
				}

				Enter(transition.TargetState);
			}
		}
	}
}
