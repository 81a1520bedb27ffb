// Stand-in for the connectivities of Nokia.CareSuite.Connectivity (NCCD, Windows Phone 7 and 8)
// and their default filters: each one reports, as a connection, the phone Fuse sees when its
// filter accepts the phone's family.
using System;
using System.Collections.Generic;
using Stubs;

namespace Nokia.CareSuite.Connectivity
{
    public interface IConnectivity
    {
    }

    public abstract class ConnectivityFilter
    {
        private readonly string family;

        internal ConnectivityFilter(string family)
        {
            this.family = family;
        }

        internal bool Accepts(StubPhone phone)
        {
            return phone.IsFamily(family);
        }
    }

    /// <summary>Accepts Papi phones.</summary>
    public sealed class DefaultNccdConnectivityFilter : ConnectivityFilter
    {
        public DefaultNccdConnectivityFilter() : base("Papi")
        {
        }
    }

    /// <summary>Accepts Wezen phones.</summary>
    public sealed class DefaultWp7ConnectivityFilter : ConnectivityFilter
    {
        public DefaultWp7ConnectivityFilter() : base("Wezen")
        {
        }
    }

    /// <summary>Accepts Murzim phones.</summary>
    public sealed class DefaultWp8ConnectivityFilter : ConnectivityFilter
    {
        public DefaultWp8ConnectivityFilter() : base("Murzim")
        {
        }
    }

    public abstract class Connectivity : IConnectivity
    {
        private readonly object sync = new object();
        private readonly FuseConnectivity fuse;
        private readonly ConnectivityFilter filter;
        private readonly List<ConnectionInternal> connections = new List<ConnectionInternal>();

        internal Connectivity(FuseConnectivity fuse, ConnectivityFilter filter)
        {
            this.fuse = fuse;
            this.filter = filter;
        }

        internal event EventHandler<ConnectionEventArgs> ConnectionAdded;

        internal event EventHandler<ConnectionEventArgs> ConnectionRemoved;

        internal IList<IConnection> Connections
        {
            get { lock (sync) { return new List<IConnection>(connections); } }
        }

        /// <summary>Starts listening to Fuse; a phone Fuse already sees is taken at once.</summary>
        public void Initialize()
        {
            fuse.PhoneArrived += FusePhoneArrived;
            fuse.PhoneLeft += FusePhoneLeft;
            StubPhone phone = fuse.AttachedPhone;
            if (phone != null)
            {
                FusePhoneArrived(fuse, new PhoneEventArgs(phone));
            }
        }

        internal abstract ConnectionInternal CreateConnection(StubPhone phone);

        private void FusePhoneArrived(object sender, PhoneEventArgs e)
        {
            if (!filter.Accepts(e.Phone))
            {
                return;
            }

            ConnectionInternal connection;
            lock (sync)
            {
                if (connections.Exists(c => ReferenceEquals(((IPhoneLink)c).Phone, e.Phone)))
                {
                    return;
                }

                connection = CreateConnection(e.Phone);
                connections.Add(connection);
            }

            ConnectionAdded?.Invoke(this, new ConnectionEventArgs(connection));
        }

        private void FusePhoneLeft(object sender, PhoneEventArgs e)
        {
            ConnectionInternal connection;
            lock (sync)
            {
                connection = connections.Find(c => ReferenceEquals(((IPhoneLink)c).Phone, e.Phone));
                if (connection == null)
                {
                    return;
                }

                connections.Remove(connection);
            }

            ConnectionRemoved?.Invoke(this, new ConnectionEventArgs(connection));
        }
    }

    public sealed class NccdConnectivity : Connectivity
    {
        public NccdConnectivity(FuseConnectivity fuseConnectivity, DefaultNccdConnectivityFilter filter) : base(fuseConnectivity, filter)
        {
        }

        internal override ConnectionInternal CreateConnection(StubPhone phone)
        {
            return new NccdConnectionInternal(phone);
        }
    }

    public sealed class Wp7Connectivity : Connectivity
    {
        public Wp7Connectivity(FuseConnectivity fuseConnectivity, DefaultWp7ConnectivityFilter filter) : base(fuseConnectivity, filter)
        {
        }

        internal override ConnectionInternal CreateConnection(StubPhone phone)
        {
            return new Wp7ConnectionInternal(phone);
        }
    }

    public sealed class Wp8Connectivity : Connectivity
    {
        public Wp8Connectivity(FuseConnectivity fuseConnectivity, DefaultWp8ConnectivityFilter filter) : base(fuseConnectivity, filter)
        {
        }

        internal override ConnectionInternal CreateConnection(StubPhone phone)
        {
            return new Wp8ConnectionInternal(phone);
        }
    }
}
