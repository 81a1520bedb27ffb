// Stand-in for Nokia.Wezen.VariantPackage.DataPackage20: the variant configuration read from a
// package's VPL file (a missing file fails when it is initialized).
using Stubs;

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
            return new Configuration(vplPath);
        }

        internal sealed class Configuration : IWezenVariantConfiguration
        {
            private readonly string vplPath;

            internal Configuration(string vplPath)
            {
                this.vplPath = vplPath;
            }

            /// <summary>The package read by Initialize; null before it and after Release.</summary>
            internal StubPackage Package { get; private set; }

            public void Initialize()
            {
                Package = StubPackage.Read(vplPath);
            }

            public void Release()
            {
                Package = null;
            }
        }
    }
}
