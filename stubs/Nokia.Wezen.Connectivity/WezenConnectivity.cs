// Stand-in for Nokia.Wezen.Connectivity and its Fuse adaptation: the connection the Wezen
// components talk to a phone through (a product connection, or a Fuse DTL connection in recovery).
using System;
using Nokia.CareSuite.Connectivity;

namespace Nokia.Wezen.Connectivity
{
    public interface IWezenConnection
    {
    }
}

namespace Nokia.Wezen.Connectivity.FuseAdaptation
{
    public interface IWezenFuseConnection
    {
        void SetFuseLoader(FuseLib.FuseLoader fuseLoader);

        void Initialize();
    }

    public static class WezenFuseConnection
    {
        public static IWezenFuseConnection CreateInstance(FuseLib.DtlConnection dtlConnection)
        {
            var link = dtlConnection as IPhoneLink;
            if (link == null)
            {
                throw new ArgumentException("Not a Fuse DTL connection", "dtlConnection");
            }

            return new FuseConnection(link);
        }

        /// <summary>Reaches the phone of its DTL connection once initialized.</summary>
        private sealed class FuseConnection : IWezenFuseConnection, IWezenConnection, IPhoneLink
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
        }
    }
}
