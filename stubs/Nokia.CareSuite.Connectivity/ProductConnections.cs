// Stand-in for the product connections of Nokia.CareSuite.Connectivity: each one reaches the
// selected phone when it belongs to its family (and, for Murzim, runs in its boot mode).
using System;
using Nokia.Murzim.Connectivity;
using Nokia.Wezen.Connectivity;
using Stubs;

namespace Nokia.CareSuite.Connectivity
{
    public abstract class ProductConnection : IPhoneLink
    {
        private readonly ISelectedConnection selectedConnection;
        private bool initialized;

        internal ProductConnection(ISelectedConnection selectedConnection)
        {
            this.selectedConnection = selectedConnection;
        }

        public string ConnectionId
        {
            get
            {
                IConnection connection = selectedConnection.Connection;
                return connection != null ? connection.ConnectionId : null;
            }
        }

        /// <summary>The selected phone while it is attached and this connection can reach it; else null.</summary>
        StubPhone IPhoneLink.Phone
        {
            get
            {
                var link = selectedConnection.Connection as IPhoneLink;
                StubPhone phone = link != null ? link.Phone : null;
                return initialized && phone != null && phone.IsAttached && Reaches(phone) ? phone : null;
            }
        }

        public void Initialize()
        {
            initialized = true;
        }

        internal abstract bool Reaches(StubPhone phone);
    }

    public sealed class PapiConnection : ProductConnection
    {
        public PapiConnection(ISelectedConnection selectedConnection) : base(selectedConnection)
        {
        }

        internal override bool Reaches(StubPhone phone)
        {
            return phone.IsFamily("Papi");
        }
    }

    public sealed class WezenConnection : ProductConnection, IWezenConnection
    {
        public WezenConnection(ISelectedConnection selectedConnection) : base(selectedConnection)
        {
        }

        internal override bool Reaches(StubPhone phone)
        {
            return phone.IsFamily("Wezen");
        }
    }

    public abstract class MurzimConnectionBase : ProductConnection, IMurzimConnection
    {
        private readonly string mode;

        internal MurzimConnectionBase(ISelectedConnection selectedConnection, string mode) : base(selectedConnection)
        {
            this.mode = mode;
        }

        internal override bool Reaches(StubPhone phone)
        {
            return phone.IsFamily("Murzim") && phone.MurzimMode == mode;
        }
    }

    /// <summary>Reaches a Murzim phone running normally (NCSD).</summary>
    public sealed class MurzimNcsdConnection : MurzimConnectionBase
    {
        public MurzimNcsdConnection(ISelectedConnection selectedConnection) : base(selectedConnection, "ncsd")
        {
        }
    }

    /// <summary>Reaches a Murzim phone booted into UEFI.</summary>
    public sealed class MurzimUefiConnection : MurzimConnectionBase
    {
        public MurzimUefiConnection(ISelectedConnection selectedConnection) : base(selectedConnection, "uefi")
        {
        }
    }

    /// <summary>Reaches a Murzim phone in label mode.</summary>
    public sealed class MurzimLabelConnection : MurzimConnectionBase
    {
        public MurzimLabelConnection(ISelectedConnection selectedConnection) : base(selectedConnection, "label")
        {
        }
    }
}
