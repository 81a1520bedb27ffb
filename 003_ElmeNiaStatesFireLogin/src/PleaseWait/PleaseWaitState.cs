using System;
using System.ComponentModel;
using System.Windows.Controls;
using ElmeNia.Logics;
using ElmeNia.Logics.ErrorHandling;
using ElmeNia.StateMachine.BaseTypes;

namespace ElmeNia.States.FireLogin.PleaseWait
{
	/// <summary>
	/// Checks the connection with the selected configuration and credentials off the UI thread; it
	/// finishes when the server accepts, or with an error code.
	/// </summary>
	internal class PleaseWaitState : BaseState, IDisposable
	{
		readonly RecoveryToolLogic recoveryToolLogic;
		readonly BackgroundWorker worker = new BackgroundWorker();

		internal PleaseWaitState(Frame frame, RecoveryToolLogic recoveryToolLogic)
		{
			View = new BaseView(frame, new MessagePage("Connecting to the firmware server, please wait..."));
			this.recoveryToolLogic = recoveryToolLogic;
			worker.DoWork += WorkerDoWork;
			worker.RunWorkerCompleted += WorkerRunWorkerCompleted;
		}

		/// <summary>
		/// A server that needs credentials is not asked without them: that finishes with LoginNeeded.
		/// </summary>
		public override void Start()
		{
			base.Start();
			var fireConnectionLogic = recoveryToolLogic.FireConnectionLogic;
			if (fireConnectionLogic.CredentialsNeededToLogin(fireConnectionLogic.GetSelectedConfigurationName()) && !fireConnectionLogic.AreCredentialsSet) {
				RaiseStateFinished(new TransitionEventArgs(Error.ErrorCode.LoginNeeded));
				return;
			}

			worker.RunWorkerAsync();
		}

		void WorkerDoWork(object sender, DoWorkEventArgs e)
		{
			recoveryToolLogic.FireConnectionLogic.CheckConnection();
		}

		/// <summary>
		/// Runs on the UI thread, which started the worker.
		/// </summary>
		void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null) {
				RaiseStateFinished(new TransitionEventArgs(Error.ErrorCode.ConnectionFailed));
			} else {
				RaiseStateFinished(TransitionEventArgs.Empty);
			}
		}

		public void Dispose()
		{
			worker.Dispose();
		}
	}
}
