// Stand-in for Nokia.Wezen.Product.Information, the component that reads a Wezen phone's
// identity and battery over its connection: it answers from the stand-in phone.
using System;
using System.Globalization;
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
            var link = connection as IPhoneLink;
            if (link == null)
            {
                throw new ArgumentException("Not a Wezen connection", "connection");
            }

            return new InformationComponent(link);
        }

        private sealed class InformationComponent : IWezenProductInformation
        {
            private IPhoneLink link;

            internal InformationComponent(IPhoneLink link)
            {
                this.link = link;
            }

            public void Initialize()
            {
                Phone();
            }

            public void Release()
            {
                link = null;
            }

            public string ReadProductCode()
            {
                return Phone().Required("productCode");
            }

            public string ReadModelName()
            {
                return Phone().Required("modelName");
            }

            public string ReadTypeDesignator()
            {
                return Phone().Required("typeDesignator");
            }

            public string ReadSwVersion()
            {
                return Phone().Required("softwareVersion");
            }

            public string ReadBasicProductCode()
            {
                return Phone().Required("basicProductCode");
            }

            public string ReadHardwareId()
            {
                return Phone().Required("hardwareId");
            }

            public string ReadImei()
            {
                return Phone().Required("imei");
            }

            public int ReadBatteryLevel()
            {
                return int.Parse(Phone().Required("battery"), CultureInfo.InvariantCulture);
            }

            private StubPhone Phone()
            {
                if (link == null)
                {
                    throw new ObjectDisposedException("IWezenProductInformation");
                }

                StubPhone phone = link.Phone;
                if (phone == null)
                {
                    throw new InvalidOperationException("No Wezen phone on the connection.");
                }

                return phone;
            }
        }
    }
}
