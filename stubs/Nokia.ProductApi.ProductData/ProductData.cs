// Stand-in for Nokia.ProductApi.ProductData (COM): the product data items kept over a flash.
namespace Nokia.ProductApi.ProductData
{
    public interface IDataItems2
    {
    }
}
