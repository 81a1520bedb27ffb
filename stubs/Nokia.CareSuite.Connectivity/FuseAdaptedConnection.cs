// Not a stand-in of its own: what the Murzim and Wezen Fuse adaptation stand-ins
// (MurzimFuseConnection, WezenFuseConnection) share: a family's connection over a Fuse DTL
// connection (for recovery), reaching the DTL connection's phone once initialized, until released.
using System;

namespace Nokia.CareSuite.Connectivity
{
    /// <summary>Reaches the phone of its DTL connection once initialized, until released.</summary>
    internal abstract class FuseAdaptedConnection : IPhoneLink
    {
        private readonly IPhoneLink dtlConnection;
        private bool initialized;

        protected FuseAdaptedConnection(FuseLib.DtlConnection dtlConnection)
        {
            this.dtlConnection = dtlConnection as IPhoneLink;
            if (this.dtlConnection == null)
            {
                throw new ArgumentException("Not a Fuse DTL connection", "dtlConnection");
            }
        }

        public Stubs.StubPhone Phone
        {
            get { return initialized ? dtlConnection.Phone : null; }
        }

        /// <summary>The stand-in's connection needs no loader of its own.</summary>
        public void SetFuseLoader(FuseLib.FuseLoader fuseLoader)
        {
        }

        public void Initialize()
        {
            if (dtlConnection.Phone == null)
            {
                throw new InvalidOperationException("The DTL connection reaches no phone.");
            }

            initialized = true;
        }

        public void Release()
        {
            initialized = false;
        }
    }
}
