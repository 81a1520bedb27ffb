using System;

namespace ElmeNia.Connectivity.Castor.CustomEventArgs
{
    /// <summary>
    /// Provides data for the user interaction requested events.
    /// </summary>
    public class ConnRecoveryUserActionRequestEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnRecoveryUserActionRequestEventArgs"/> class.
        /// </summary>
        public ConnRecoveryUserActionRequestEventArgs(string recoveryInstruction)
        {
            // The instruction is fixed at construction; handlers reply through ContinueAction.
            RecoveryInstruction = recoveryInstruction;
        }

        /// <summary>
        /// Gets the recovery instruction.
        /// </summary>
        /// <value>
        /// The recovery instruction.
        /// </value>
        public string RecoveryInstruction
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [continue action].
        /// </summary>
        /// <value>
        /// <c>true</c> if [continue action]; otherwise, <c>false</c>.
        /// </value>
        public bool ContinueAction
        {
            // Stays false unless a handler sets it, so with no handler the recovery step does not
            // go ahead.
            get;
            set;
        }
    }
}
