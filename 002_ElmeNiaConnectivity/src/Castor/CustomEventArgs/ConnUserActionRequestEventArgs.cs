using System;

namespace ElmeNia.Connectivity.Castor.CustomEventArgs
{
    /// <summary>
    /// Provides data for the user interaction requested events.
    /// </summary>
    public class ConnUserActionRequestEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnUserActionRequestEventArgs"/> class.
        /// </summary>
        /// <param name="userInteractionMessage">The user interaction message.</param>
        public ConnUserActionRequestEventArgs(string userInteractionMessage)
        {
            // Only the message is fixed; the answer is written back into ContinueAction by a
            // handler.
            UserInteractionMessage = userInteractionMessage;
        }

        /// <summary>
        /// Gets the user interaction message.
        /// </summary>
        /// <value>
        /// The user interaction message.
        /// </value>
        public string UserInteractionMessage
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
            // Defaults to false, so if no handler answers, the action does not go ahead. The
            // raiser reads it after handlers return.
            get;
            set;
        }
    }
}
