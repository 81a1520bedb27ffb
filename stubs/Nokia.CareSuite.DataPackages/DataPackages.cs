// Stand-in for Nokia.CareSuite.DataPackages: the data package store the product adaptations share
// and the description of one firmware package (its product type and VPL file).
namespace Nokia.CareSuite.DataPackages
{
    public sealed class DataPackage
    {
    }

    public sealed class DataPackageInfo
    {
        public DataPackageInfo(string productType, string vplPath)
        {
            ProductType = productType;
            VplPath = vplPath;
        }

        public string ProductType { get; private set; }

        public string VplPath { get; private set; }
    }
}
