// Stand-in for Nokia.Murzim.Connectivity and its Fuse adaptation: the connection the Murzim
// components talk to a phone through.
using System;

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
            throw new NotImplementedException("Murzim Fuse connections come with recovery.");
        }
    }
}
