// Stand-in for Nokia.Murzim.Connectivity and its Fuse adaptation: the connection the Murzim
// components talk to a phone through (a product connection, or a Fuse DTL connection in recovery).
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
            return new FuseConnection(dtlConnection);
        }

        private sealed class FuseConnection : FuseAdaptedConnection, IMurzimFuseConnection, IMurzimConnection
        {
            internal FuseConnection(FuseLib.DtlConnection dtlConnection) : base(dtlConnection)
            {
            }
        }
    }
}
