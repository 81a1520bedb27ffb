// Stand-in for Nokia.CareSuite.Net.SelectedProxy: the proxy the server connections go through.
using System.Net;

namespace Nokia.CareSuite.Net.SelectedProxy
{
    public interface IProxy
    {
    }

    /// <summary>A proxy selected from the user's settings: the system's or a given one.</summary>
    public sealed class NetworkProxy : IProxy
    {
        public NetworkProxy(IWebProxy webProxy)
        {
            WebProxy = webProxy;
        }

        public IWebProxy WebProxy { get; private set; }
    }
}
