// Stand-in for Nokia.ProductApi.CallControl (COM): call control and the SIM behind it.
namespace Nokia.ProductApi.CallControl
{
    public interface ICallControl
    {
    }

    public interface ICallControl2 : ICallControl
    {
        Sim Sim { get; }
    }

    public interface Sim
    {
        string ReadImsi();
    }
}
