using System;
using ElmeNia.Logics.ErrorHandling;

namespace ElmeNia.StateMachine.BaseTypes
{
	/// <summary>
	/// How a state finished: without an error (<see cref="Empty"/>) or with an error code.
	/// </summary>
	public class TransitionEventArgs : EventArgs
	{
		public static new readonly TransitionEventArgs Empty = new TransitionEventArgs();

		TransitionEventArgs()
		{
		}

		public TransitionEventArgs(Error.ErrorCode errorCode)
		{
			ErrorCode = errorCode;
		}

		public Error.ErrorCode? ErrorCode { get; private set; }
	}
}
