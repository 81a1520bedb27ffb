using System;
using System.Collections.Generic;
using ElmeNia.Logics.ErrorHandling;
using ElmeNia.StateMachine.Transitions;

namespace ElmeNia.StateMachine.BaseTypes
{
	/// <summary>
	/// One step of a state machine: it shows its view when started and raises StateFinished when it
	/// is done; the machine then follows the transition that matches how it finished.
	/// </summary>
	public abstract class BaseState
	{
		readonly List<ConditionalTransition> conditionalTransitions = new List<ConditionalTransition>();
		readonly Dictionary<Error.ErrorCode, ErrorTransition> errorTransitions = new Dictionary<Error.ErrorCode, ErrorTransition>();

		public event EventHandler<TransitionEventArgs> StateFinished;

		/// <summary>
		/// The view shown on start; null for states without one.
		/// </summary>
		public BaseView View { get; protected set; }

		/// <summary>
		/// Set by the state before it finishes, read by conditional transitions; cleared on start.
		/// </summary>
		public string Status { get; protected set; }

		/// <summary>
		/// Followed when the state finishes without an error and no conditional transition holds.
		/// </summary>
		public DefaultTransition DefaultTransition { get; set; }

		/// <summary>
		/// Followed when the state finishes with an error that has no transition of its own.
		/// </summary>
		public ErrorTransition DefaultErrorTransition { get; set; }

		/// <summary>
		/// Conditional transitions are tried in the order they were added; the first that holds wins.
		/// </summary>
		public void AddConditionalTransition(ConditionalTransition transition)
		{
			conditionalTransitions.Add(transition);
		}

		public void AddErrorTransition(ErrorTransition transition, Error.ErrorCode errorCode)
		{
			errorTransitions[errorCode] = transition;
		}

		public virtual void Start()
		{
			Status = null;
			if (View != null) {
				View.Show();
			}
		}

		public virtual void Stop()
		{
		}

		protected void RaiseStateFinished(TransitionEventArgs args)
		{
			var handler = StateFinished;
			if (handler != null) {
				handler(this, args);
			}
		}

		/// <summary>
		/// The transition to follow after this state finished with <paramref name="args"/>; null when
		/// there is none.
		/// </summary>
		internal Transition GetTransition(TransitionEventArgs args)
		{
			if (args.ErrorCode.HasValue) {
				ErrorTransition errorTransition;
				return errorTransitions.TryGetValue(args.ErrorCode.Value, out errorTransition) ? errorTransition : DefaultErrorTransition;
			}

			foreach (var transition in conditionalTransitions) {
				if (transition.IsConditionMet(this)) {
					return transition;
				}
			}

			return DefaultTransition;
		}
	}
}
