// Stand-in for Nokia.Wezen.VariantPackage.DataPackage20: the variant configuration read from a package's VPL file.
using System;

namespace Nokia.Wezen.VariantPackage.DataPackage20
{
    public interface IWezenVariantConfiguration
    {
        void Initialize();

        void Release();
    }

    public static class WezenVariantConfiguration
    {
        public static IWezenVariantConfiguration CreateInstance(string vplPath)
        {
            throw new NotImplementedException("Wezen variant configurations come with flashing and recovery.");
        }
    }
}
