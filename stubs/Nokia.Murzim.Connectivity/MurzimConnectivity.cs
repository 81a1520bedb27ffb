// Stand-in for Nokia.Murzim.Connectivity and its Fuse adaptation: the connection the Murzim
// components talk to a phone through (a product connection, or a Fuse DTL connection in recovery).
using System;
using Nokia.CareSuite.Connectivity;

namespace Nokia.Murzim.Connectivity
{
    public interface IMurzimConnection
    {
    }
}

namespace Nokia.Murzim.Connectivity.FuseAdaptation
{
    public interface IMurzimFuseConnection
    {
        void SetFuseLoader(FuseLib.FuseLoader fuseLoader);

        void Initialize();

        void Release();
    }

    public static class MurzimFuseConnection
    {
        public static IMurzimFuseConnection CreateInstance(FuseLib.DtlConnection dtlConnection)
        {
            var link = dtlConnection as IPhoneLink;
            if (link == null)
            {
                throw new ArgumentException("Not a Fuse DTL connection", "dtlConnection");
            }

            return new FuseConnection(link);
        }

        /// <summary>Reaches the phone of its DTL connection once initialized, until released.</summary>
        private sealed class FuseConnection : IMurzimFuseConnection, IMurzimConnection, IPhoneLink
        {
            private readonly IPhoneLink dtlConnection;
            private bool initialized;

            internal FuseConnection(IPhoneLink dtlConnection)
            {
                this.dtlConnection = dtlConnection;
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
}
