// Stand-in for Nokia.ProductApi.Security (COM): security object and SIM lock of a product.
namespace Nokia.ProductApi.Security
{
    public interface TaSecurity
    {
        SimLock SimLock { get; }
    }

    public interface SimLock
    {
        int CheckRdCertification();
    }
}
