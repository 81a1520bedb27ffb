// Stand-in for Nokia.CareSuite.Net.SelectedProxy: the proxy the server connections go through.
namespace Nokia.CareSuite.Net.SelectedProxy
{
    public interface IProxy
    {
    }
}
