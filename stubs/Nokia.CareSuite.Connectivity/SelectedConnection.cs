// Stand-in for Nokia.CareSuite.Connectivity's shared selection: the one connection the user has
// chosen, which every product connection works through.
using System;

namespace Nokia.CareSuite.Connectivity
{
    public interface ISelectedConnection
    {
        event EventHandler<SelectedConnectionEventArgs> ConnectionChanged;

        event EventHandler<SelectedConnectionEventArgs> ConnectionUpdated;

        IConnection Connection { get; set; }

        void SuppressEvents();

        void ResumeEvents();
    }

    public interface ISelectedConnectionControl
    {
        event EventHandler<SelectedConnectionEventArgs> RefreshRequested;
    }

    public class SelectedConnectionEventArgs : EventArgs
    {
        public SelectedConnectionEventArgs(IConnection connection)
        {
            Connection = connection;
        }

        public IConnection Connection { get; private set; }
    }

    public sealed class SelectedConnection : ISelectedConnection, ISelectedConnectionControl
    {
        private readonly object sync = new object();
        private IConnection connection;
        private bool suppressed;

        public event EventHandler<SelectedConnectionEventArgs> ConnectionChanged;

        public event EventHandler<SelectedConnectionEventArgs> ConnectionUpdated;

        public event EventHandler<SelectedConnectionEventArgs> RefreshRequested;

        /// <summary>
        /// Setting another connection raises ConnectionChanged; setting the same one again
        /// reapplies it and raises ConnectionUpdated. While events are suppressed nothing is raised.
        /// </summary>
        public IConnection Connection
        {
            get
            {
                lock (sync)
                {
                    return connection;
                }
            }

            set
            {
                bool changed;
                bool raise;
                lock (sync)
                {
                    changed = !ReferenceEquals(connection, value);
                    connection = value;
                    raise = !suppressed;
                }

                if (raise)
                {
                    (changed ? ConnectionChanged : ConnectionUpdated)?.Invoke(this, new SelectedConnectionEventArgs(value));
                }
            }
        }

        public void SuppressEvents()
        {
            lock (sync)
            {
                suppressed = true;
            }
        }

        public void ResumeEvents()
        {
            lock (sync)
            {
                suppressed = false;
            }
        }
    }
}
