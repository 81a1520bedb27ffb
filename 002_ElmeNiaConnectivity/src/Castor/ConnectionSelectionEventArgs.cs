using System;
using Nokia.CareSuite.Connectivity;

namespace ElmeNia.Connectivity.Castor
{
    /// <summary>
    /// Contains the data for successfully selected connection by user.
    /// </summary>
    public class ConnectionSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionSelectionEventArgs"/> class.
        /// </summary>
        /// <param name="connection">
        /// The connection that was selected.
        /// </param>
        public ConnectionSelectionEventArgs(IConnection connection)
        {
            // May be null when the selection was cleared.
            Connection = connection;
        }

        /// <summary>
        /// Gets the connection that was selected.
        /// </summary>
        /// <value>
        /// The connection that was successfully selected.
        /// </value>
        public IConnection Connection { get; private set; }
    }
}
