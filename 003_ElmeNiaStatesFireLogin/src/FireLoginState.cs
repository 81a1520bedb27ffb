/*
 * Runs the Fire login flow as a nested state machine inside one outer state. A start state goes to
 * the login screen when credentials are needed; otherwise it goes to the please-wait state.
 * Please-wait leads to the end state on success. A LoginNeeded error leads to the initialization
 * error state, and any other error leads to the login error state. From the login error state, a
 * "TriedAgain" status returns to please-wait; otherwise the flow ends. All child states share the
 * same frame and RecoveryToolLogic.
 */
using System;
using System.Windows.Controls;
using ElmeNia.Logics;
using ElmeNia.Logics.InternetConnection;
using ElmeNia.States.FireLogin.Errors;
using ElmeNia.States.FireLogin.Login;
using ElmeNia.States.FireLogin.PleaseWait;
using ElmeNia.States.FireLogin.Transitions;
using ElmeNia.StateMachine.BaseTypes;
using ElmeNia.StateMachine.DefaultTypes;
using ElmeNia.StateMachine.Transitions;

namespace ElmeNia.States.FireLogin
{
	internal class FireLoginState : StateMachineState, IDisposable
	{
		#region Private Fields

		readonly Frame frame;
		readonly RecoveryToolLogic recoveryToolLogic;
		readonly FireConnectionLogic fireConnectionLogic;

		LoginState loginState;
		PleaseWaitState pleaseWaitState;
		LoginErrorState loginErrorState;
		InitializationErrorState initializationErrorState;
		EndState endState;

		#endregion

		#region Constructor

		internal FireLoginState(Frame frame, RecoveryToolLogic recoveryToolLogic)
		{
			this.frame = frame;
			this.recoveryToolLogic = recoveryToolLogic;
			// Cached from recoveryToolLogic so the initializing transitions can check the
			// connection directly.
			fireConnectionLogic = recoveryToolLogic.FireConnectionLogic;

			// The whole graph is built once here, so Start only runs an already-wired machine.
			InitializeStateMachine();
		}

		#endregion

		#region State Machine

		public override void Start()
		{
			base.Start();
			// Runs after base.Start so the menu item is set once the nested machine has started.
			recoveryToolLogic.MainMenuLogic.SetServerConfigurationMenuItem();
		}

		private void InitializeStateMachine()
		{
			// Must run first: the transitions below capture these state references, and they would
			// be null before this call.
			InitializeStates();

			#region Initializing state

			var initializing = new StartState();
			Machine.AddState(initializing);

			initializing.AddConditionalTransition(new CredentialsNeededTransition(loginState, fireConnectionLogic));
			initializing.AddConditionalTransition(new OneTimeConnectionEstablishedTransition(pleaseWaitState, recoveryToolLogic));
			// If neither conditional transition applies, the flow still goes to please-wait, as
			// with the one-time connection case.
			initializing.DefaultTransition = new DefaultTransition(pleaseWaitState);
			#endregion

			#region Login state

			Machine.AddState(loginState);
			loginState.DefaultTransition = new DefaultTransition(pleaseWaitState);

			#endregion

			#region Please wait State

			Machine.AddState(pleaseWaitState);
			// Only the LoginNeeded error code is routed to the initialization error state; every
			// other code falls through to the default error transition below.
			pleaseWaitState.AddErrorTransition(new ErrorTransition(initializationErrorState), Logics.ErrorHandling.Error.ErrorCode.LoginNeeded);
			pleaseWaitState.DefaultErrorTransition = new ErrorTransition(loginErrorState);
			pleaseWaitState.DefaultTransition = new DefaultTransition(endState);

			#endregion

			#region Error state

			Machine.AddState(loginErrorState);
			loginErrorState.DefaultTransition = new DefaultTransition(endState);
			// A "TriedAgain" status retries the connection through please-wait; without it the
			// error state finishes the flow at the end state.
			loginErrorState.AddConditionalTransition(new StateStatusTransition(pleaseWaitState, "TriedAgain"));

			#endregion
		}

		private void InitializeStates()
		{
			loginState = new LoginState(frame, recoveryToolLogic);

			pleaseWaitState = new PleaseWaitState(frame, recoveryToolLogic);
			loginErrorState = new LoginErrorState(frame, recoveryToolLogic);
			initializationErrorState = new InitializationErrorState(frame, recoveryToolLogic);

			endState = new EndState();
		}

		private void Dispose(bool disposing)
		{
			if (disposing) {
				// Only pleaseWaitState is disposed here; the other child states are left as they
				// are.
				pleaseWaitState.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
