// Stand-in for Nokia.Wezen.Connectivity and its Fuse adaptation: the connection the Wezen
// components talk to a phone through (a product connection, or a Fuse DTL connection in recovery).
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
            return new FuseConnection(dtlConnection);
        }

        private sealed class FuseConnection : FuseAdaptedConnection, IWezenFuseConnection, IWezenConnection
        {
            internal FuseConnection(FuseLib.DtlConnection dtlConnection) : base(dtlConnection)
            {
            }
        }
    }
}
