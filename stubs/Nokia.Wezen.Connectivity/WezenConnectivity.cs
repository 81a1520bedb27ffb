// Stand-in for Nokia.Wezen.Connectivity and its Fuse adaptation: the connection the Wezen
// components talk to a phone through.
using System;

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
            throw new NotImplementedException("Wezen Fuse connections come with recovery.");
        }
    }
}
