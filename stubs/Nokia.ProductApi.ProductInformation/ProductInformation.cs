// Stand-in for Nokia.ProductApi.ProductInformation (COM): product information and detection
// interfaces of the Product API, the info selectors and the ROFS version record.
namespace Nokia.ProductApi.ProductInformation
{
    public interface ProductInformation
    {
        ProductInfo ProductInfo { get; }

        ProductDetection ProductDetection { get; }
    }

    public interface ProductInfo
    {
        string ReadProductionInfo(EnumInfoProduction info);

        string ReadSerialNumber(EnumInfoSerialNumber serialNumber);

        string ReadVersion2(EnumInfoVersion2 version);
    }

    public interface IProductInfo9 : ProductInfo
    {
        System.Collections.IEnumerable ReadRofsVersions();
    }

    public interface IProductInfo15 : ProductInfo
    {
        string ReadProductInfo(EnumInfoProduct info);
    }

    public interface ProductDetection
    {
        ProductDetectionInformation ProductDetectionInformation { get; }
    }

    public interface IProductDetectionControl3 : ProductDetection
    {
    }

    public interface ProductDetectionInformation
    {
        string Type { get; }

        string SwVersion { get; }
    }

    public interface IProductDetectionInformation3 : ProductDetectionInformation
    {
        string HwId { get; }
    }

    public enum EnumInfoProduction
    {
        PIP_PROD_CODE,
        PIP_BASIC_PRODUCT_CODE
    }

    public enum EnumInfoProduct
    {
        PIP_PRODUCT_RETAIL_NAME
    }

    public enum EnumInfoSerialNumber
    {
        PIP_IMEI_1
    }

    public enum EnumInfoVersion2
    {
        PIP_ENO_SOFTWARE_VERSION
    }

    public sealed class RofsVersion
    {
        public RofsVersion(int id, string version)
        {
            Id = id;
            Version = version;
        }

        public int Id { get; private set; }

        public string Version { get; private set; }
    }
}
