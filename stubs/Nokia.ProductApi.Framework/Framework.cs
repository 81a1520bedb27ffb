// Stand-in for Nokia.ProductApi.Framework (COM): the framework object, its configuration queries
// and data package control.
namespace Nokia.ProductApi.Framework
{
    public interface TaFramework
    {
    }

    public interface ITaFramework4 : TaFramework
    {
        TaConfiguration TaApiConfiguration { get; }
    }

    public interface TaConfiguration
    {
        string GetString(string query);
    }

    public interface ITaDataPackageControl2
    {
        void LoadVariantConfiguration(string vplPath);
    }
}
