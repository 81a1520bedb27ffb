/*
 * Wraps a connection manager and a selected-connection holder and re-raises their notifications as
 * its own events carrying ConnectionSelectionEventArgs. Manager add, update and remove
 * notifications become ConnectionAdded, ConnectionUpdated and ConnectionRemoved. Both the holder's
 * ConnectionChanged and its ConnectionUpdated surface as ConnectionSelected. The suppressingEvents
 * flag is set by SuppressEvents and cleared by ResumeEvents, so the two are meant to be called as
 * a pair. While it is set, removing the selected connection leaves the selection in place and
 * raises nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using Nokia.CareSuite.Connectivity;
using Nokia.CareSuite.Diagnostics;

namespace ElmeNia.Connectivity.Castor
{
    /// <summary>
    /// Contains methods and functionality needed for basic connection selection.
    /// </summary>
    public class ConnectionSelection
    {
        /// <summary>
        /// Holder of the current selection. Every read and write of the selected connection in this
        /// class goes through it, and its change events drive ConnectionSelected.
        /// </summary>
        private readonly ISelectedConnection selectedConnection;
        private readonly IConnectionManager connectionManager;
        /// <summary>
        /// True only between SuppressEvents and ResumeEvents, and read only by
        /// ConnectionManagerConnectionRemoved.
        /// </summary>
        private bool suppressingEvents;

        public ConnectionSelection(IConnectionManager connectionManager, ISelectedConnection selectedConnection, ISelectedConnectionControl selectedConnectionControl)
        {
            this.selectedConnection = selectedConnection;
            this.connectionManager = connectionManager;
            suppressingEvents = false;

            // Handlers are attached once here and never detached in this class, so the manager,
            // the holder and the control keep this instance reachable.
            connectionManager.ConnectionAdded += ConnectionManagerConnectionAdded;
            connectionManager.ConnectionRemoved += ConnectionManagerConnectionRemoved;
            connectionManager.ConnectionUpdated += ConnectionManagerConnectionUpdated;
            selectedConnection.ConnectionChanged += SelectedConnectionConnectionChanged;
            selectedConnection.ConnectionUpdated += SelectedConnectionConnectionUpdated;
            selectedConnectionControl.RefreshRequested += HandleRefreshRequested;
    }

        /// <summary>
        /// Fired when a new connection are added.
        /// </summary>
        public event EventHandler<ConnectionSelectionEventArgs> ConnectionAdded;

        /// <summary>
        /// Fired when a connection has been updated.
        /// </summary>
        public event EventHandler<ConnectionSelectionEventArgs> ConnectionUpdated;

        /// <summary>
        /// Fired when a connection has been removed.
        /// </summary>
        public event EventHandler<ConnectionSelectionEventArgs> ConnectionRemoved;

        /// <summary>
        /// Fired when a connection has been selected.
        /// </summary>
        public event EventHandler<ConnectionSelectionEventArgs> ConnectionSelected;

        /// <summary>
        /// Private pass-through to selectedConnection.Connection, used only by
        /// HandleRefreshRequested.
        /// </summary>
        private IConnection Connection
        {
            get
            {
                return selectedConnection.Connection;
            }

            set
            {
                selectedConnection.Connection = value;
            }
        }

        /// <summary>
        /// Selects the given connection.
        /// </summary>
        /// <param name="connection">The connection to select.</param>
        [HandleProcessCorruptedStateExceptions]
        public void SelectConnection(IConnection connection)
        {
            // A null argument is allowed. It is logged as a warning and still assigned below,
            // which clears the selection.
            if (connection != null)
            {
                Tracer<ConnectionSelection>.WriteInformation("Selecting connection '{0}' '{1}' '{2}'", connection.ConnectionId, connection.ProductName, connection.ProductType);
                // A connection the manager does not list only produces a warning; the selection is
                // still made.
                if (!GetAllConnections().Contains(connection))
                {
                    Tracer<ConnectionSelection>.WriteWarning("Selecting not existing connection?");
                }
            }
            else
            {
                Tracer<ConnectionSelection>.WriteWarning("Connection is null");
            }

            try
            {
                selectedConnection.Connection = connection;
                Tracer<ConnectionSelection>.WriteInformation("Connection selected: {0}", selectedConnection.Connection != null ? selectedConnection.Connection.ConnectionId : "null");
            }
            catch (Exception ex)
            {
                // The original exception is wrapped and logged, and the selection is cleared to
                // null before the wrapper is thrown. If clearing also throws, that exception
                // propagates instead of the wrapper.
                var rethrowEx = new InvalidOperationException("Could not select connection", ex);
                Tracer<ConnectionSelection>.WriteError(rethrowEx);
                selectedConnection.Connection = null;
                throw rethrowEx;
            }
        }

        /// <summary>
        /// Returns the selected connection.
        /// </summary>
        /// <returns>The selected connection.</returns>
        public IConnection SelectedConnection()
            {
                 return selectedConnection.Connection;
            }

        /// <summary>
        /// Removes the selected connection, if any.
        /// </summary>
        public void RemoveSelectedConnection()
        {
            Tracer<ConnectionSelection>.WriteInformation("Removing selected connection");

            // The old value is captured before clearing so that the removed event can carry it.
            IConnection oldSelectedConnection = selectedConnection.Connection;
            selectedConnection.Connection = null;

            // ConnectionRemoved is raised here only when the old selection has already left the
            // manager's list. A connection the manager still lists is just deselected without a
            // removed event.
            if (oldSelectedConnection != null && !GetAllConnections().Contains(oldSelectedConnection))
            {
                OnConnectionRemoved(new ConnectionSelectionEventArgs(oldSelectedConnection));
            }
        }

        /// <summary>
        /// Gets all connections found by connection manager.
        /// </summary>
        /// <returns>All known connections.</returns>
        public ReadOnlyCollection<IConnection> GetAllConnections()
        {
            // Returns the manager's collection as is, with no copy made here.
            return connectionManager.GetAllConnections();
        }

        /// <summary>
        /// Supresses connection manager events.
        /// </summary>
        /// <remarks>
        /// This is done to prevent the selected connection from being changed accidentally,
        /// during implicit connection selection.
        /// </remarks>
        public void SuppressEvents()
        {
            Tracer<ConnectionSelection>.WriteInformation("Suppress events");
            // The holder is suppressed first and then the flag is set; ResumeEvents does the same
            // steps in the same order.
            selectedConnection.SuppressEvents();
            suppressingEvents = true;
        }

        /// <summary>
        /// Resumes suppressed connection manager events.
        /// </summary>
        public void ResumeEvents()
        {
            Tracer<ConnectionSelection>.WriteInformation("Resume events");
            selectedConnection.ResumeEvents();
            suppressingEvents = false;
        }

        /// <summary>
        /// Raises ConnectionAdded with this instance as sender, and does nothing when there are no
        /// subscribers; the other three On methods follow the same pattern.
        /// </summary>
        private void OnConnectionAdded(ConnectionSelectionEventArgs e)
        {
            // ReSharper disable once UseNullPropagation
            if (ConnectionAdded != null)
            {
                ConnectionAdded(this, e);
            }
        }

        private void OnConnectionUpdated(ConnectionSelectionEventArgs e)
        {
            // ReSharper disable once UseNullPropagation
            if (ConnectionUpdated != null)
            {
                ConnectionUpdated(this, e);
            }
        }

        private void OnConnectionRemoved(ConnectionSelectionEventArgs e)
        {
            // ReSharper disable once UseNullPropagation
            if (ConnectionRemoved != null)
            {
                ConnectionRemoved(this, e);
            }
        }

        private void OnConnectionSelected(ConnectionSelectionEventArgs e)
        {
            // ReSharper disable once UseNullPropagation
            if (ConnectionSelected != null)
            {
                ConnectionSelected(this, e);
            }
        }

        /// <summary>
        /// An update to the selected connection is reported as ConnectionSelected, the same way as
        /// a change of selection, so subscribers get one event for both cases.
        /// </summary>
        private void SelectedConnectionConnectionUpdated(object sender, SelectedConnectionEventArgs e)
        {
            Tracer<ConnectionSelection>.WriteInformation("Selected connection updated");
            OnConnectionSelected(new ConnectionSelectionEventArgs(e.Connection));
        }

        private void SelectedConnectionConnectionChanged(object sender, SelectedConnectionEventArgs e)
        {
            // The null branch only changes the log text; a null connection is still forwarded as
            // ConnectionSelected below.
            if (e.Connection != null)
            {
                Tracer<ConnectionSelection>.WriteInformation("Selected connection changed '{0}' '{1}' '{2}'", e.Connection.ConnectionId, e.Connection.ProductName, e.Connection.ProductType);
            }
            else
            {
                Tracer<ConnectionSelection>.WriteInformation("Selected connection changed to null");
            }
            
            OnConnectionSelected(new ConnectionSelectionEventArgs(e.Connection));
        }

        private void ConnectionManagerConnectionUpdated(object sender, ConnectionEventArgs e)
        {
            IConnection connection = e.Connection;
            // The connection's properties are read for the log, so this handler expects a non-null
            // connection in the manager's event args.
            Tracer<ConnectionSelection>.WriteInformation("Connection updated '{0}' '{1}' '{2}'", connection.ConnectionId, connection.ProductName, connection.ProductType);
            OnConnectionUpdated(new ConnectionSelectionEventArgs(e.Connection));
        }

        private void ConnectionManagerConnectionRemoved(object sender, ConnectionEventArgs e)
        {
            IConnection connection = e.Connection;
            Tracer<ConnectionSelection>.WriteInformation("Connection removed '{0}' '{1}' '{2}'", connection.ConnectionId, connection.ProductName, connection.ProductType);
            // Matching is by ConnectionId, not by reference. For example, while suppressed with A
            // selected, removing B raises ConnectionRemoved for B, while removing A raises nothing
            // and A stays selected. With no selection, nothing is raised while suppressed.
            if (suppressingEvents)
            {
                if (selectedConnection.Connection != null && selectedConnection.Connection.ConnectionId != connection.ConnectionId)
                {
                    OnConnectionRemoved(new ConnectionSelectionEventArgs(connection));
                }
            }
            else
            {
                // When not suppressed, a removed connection that is the current selection is
                // cleared before ConnectionRemoved is raised, so handlers of that event already
                // see no selection.
                if (selectedConnection.Connection != null && selectedConnection.Connection.ConnectionId == connection.ConnectionId)
                {
                    Tracer<ConnectionSelection>.WriteInformation("Removing selected connection");
                    selectedConnection.Connection = null;
                }

                OnConnectionRemoved(new ConnectionSelectionEventArgs(connection));
            }
        }

        private void ConnectionManagerConnectionAdded(object sender, ConnectionEventArgs e)
        {
            IConnection newConnection = e.Connection;

            // The type checks only choose the log message, and they add ProductId for the three
            // known types. Every added connection is forwarded through OnConnectionAdded the same
            // way.
            if (newConnection is NccdConnectionInternal)
            {
                var connection = newConnection as NccdConnectionInternal;
                Tracer<ConnectionSelection>.WriteInformation("PAPI Connection added '{0}' '{1}' '{2}' '{3}'", connection.ConnectionId, connection.ProductName, connection.ProductType, connection.ProductId);
            }
            else if (newConnection is Wp7ConnectionInternal)
                {
                    var connection = newConnection as Wp7ConnectionInternal;
                    Tracer<ConnectionSelection>.WriteInformation("WinPhone7 Connection added '{0}' '{1}' '{2}' '{3}'", connection.ConnectionId, connection.ProductName, connection.ProductType, connection.ProductId);
                }
            else if (newConnection is Wp8ConnectionInternal)
            {
                var connection = newConnection as Wp8ConnectionInternal;
                Tracer<ConnectionSelection>.WriteInformation("WinPhone8 Connection added '{0}' '{1}' '{2}' '{3}'", connection.ConnectionId, connection.ProductName, connection.ProductType, connection.ProductId);
            }
            else
            {
                Tracer<ConnectionSelection>.WriteInformation("Unknown Connection added '{0}' '{1}' '{2}'", newConnection.ConnectionId, newConnection.ProductName, newConnection.ProductType);
            }

            OnConnectionAdded(new ConnectionSelectionEventArgs(newConnection));
        }


        private void HandleRefreshRequested(object sender, SelectedConnectionEventArgs args)
        {
            Tracer<ConnectionSelection>.WriteInformation("Handling refresh request");
            // Assigns the current connection to itself so that the holder's setter runs again with
            // the same value; any effect comes from that setter.
            this.Connection = Connection;
        }
    }
}
