// Stand-in for Nokia.CareSuite.Connectivity's connection manager: gathers the connections of the
// connectivities, reports them added and removed, and reports every one removed when disposed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Nokia.CareSuite.Connectivity
{
    public interface IConnectionManager
    {
        event EventHandler<ConnectionEventArgs> ConnectionAdded;

        event EventHandler<ConnectionEventArgs> ConnectionRemoved;

        event EventHandler<ConnectionEventArgs> ConnectionUpdated;

        ReadOnlyCollection<IConnection> GetAllConnections();
    }

    public sealed class ConnectionManager : IConnectionManager, IDisposable
    {
        private readonly object sync = new object();
        private readonly List<IConnection> connections = new List<IConnection>();
        private readonly List<Connectivity> connectivities = new List<Connectivity>();

        public event EventHandler<ConnectionEventArgs> ConnectionAdded;

        public event EventHandler<ConnectionEventArgs> ConnectionRemoved;

        public event EventHandler<ConnectionEventArgs> ConnectionUpdated;

        public void Initialize(IEnumerable<IConnectivity> newConnectivities)
        {
            foreach (Connectivity connectivity in newConnectivities)
            {
                connectivity.ConnectionAdded += ConnectivityConnectionAdded;
                connectivity.ConnectionRemoved += ConnectivityConnectionRemoved;
                lock (sync)
                {
                    connectivities.Add(connectivity);
                }

                foreach (IConnection connection in connectivity.Connections)
                {
                    ConnectivityConnectionAdded(connectivity, new ConnectionEventArgs(connection));
                }
            }
        }

        public ReadOnlyCollection<IConnection> GetAllConnections()
        {
            lock (sync)
            {
                return new List<IConnection>(connections).AsReadOnly();
            }
        }

        public void Dispose()
        {
            List<IConnection> removed;
            lock (sync)
            {
                foreach (Connectivity connectivity in connectivities)
                {
                    connectivity.ConnectionAdded -= ConnectivityConnectionAdded;
                    connectivity.ConnectionRemoved -= ConnectivityConnectionRemoved;
                }

                connectivities.Clear();
                removed = new List<IConnection>(connections);
            }

            foreach (IConnection connection in removed)
            {
                ConnectivityConnectionRemoved(this, new ConnectionEventArgs(connection));
            }
        }

        private void ConnectivityConnectionAdded(object sender, ConnectionEventArgs e)
        {
            lock (sync)
            {
                if (connections.Contains(e.Connection))
                {
                    return;
                }

                connections.Add(e.Connection);
            }

            ConnectionAdded?.Invoke(this, e);
        }

        private void ConnectivityConnectionRemoved(object sender, ConnectionEventArgs e)
        {
            lock (sync)
            {
                if (!connections.Remove(e.Connection))
                {
                    return;
                }
            }

            ConnectionRemoved?.Invoke(this, e);
        }
    }
}
