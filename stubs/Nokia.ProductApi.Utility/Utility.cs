// Stand-in for Nokia.ProductApi.Utility: release information a product object may carry.
namespace Nokia.ProductApi.Utility
{
    public interface ITaReleaseInformation
    {
        string Name { get; }

        string Version { get; }
    }
}
