// Stand-in for Nokia.Wezen.Product.Information, the component that reads a Wezen phone's
// identity and battery over its connection: it answers from the stand-in phone.
using Nokia.CareSuite.Connectivity;
using Nokia.Wezen.Connectivity;
using Stubs;

namespace Nokia.Wezen.Product.Information
{
    public interface IWezenProductInformation
    {
        void Initialize();

        void Release();

        string ReadProductCode();

        string ReadModelName();

        string ReadTypeDesignator();

        string ReadSwVersion();

        string ReadBasicProductCode();

        string ReadHardwareId();

        string ReadImei();

        int ReadBatteryLevel();
    }

    public static class WezenProductInformation
    {
        public static IWezenProductInformation CreateInstance(IWezenConnection connection)
        {
            return new InformationComponent(connection);
        }

        private sealed class InformationComponent : IdentityComponent, IWezenProductInformation
        {
            internal InformationComponent(IWezenConnection connection)
                : base(connection, "Wezen", "IWezenProductInformation", "No Wezen phone on the connection.")
            {
            }

            public string ReadBasicProductCode()
            {
                return Phone().Required("basicProductCode");
            }

            public string ReadHardwareId()
            {
                return Phone().Required("hardwareId");
            }
        }
    }
}
