// Stand-in for Nokia.Murzim.Ncsd, the component that talks to a Murzim phone running normally
// (NCSD): it reads the phone's identity and battery from the stand-in phone, and restarts it into
// UEFI (the phone leaves the USB bus and comes back in its UEFI mode).
using System;
using Nokia.CareSuite.Connectivity;
using Nokia.Murzim.Connectivity;
using Nokia.WindowsPhone8.Definitions.Uefi;
using Stubs;

namespace Nokia.Murzim.Ncsd
{
    public interface IMurzimNcsd
    {
        void Initialize();

        void Release();

        string ReadProductCode();

        string ReadModelName();

        string ReadTypeDesignator();

        string ReadSwVersion();

        string ReadImei();

        int ReadBatteryLevel();

        bool ReadRdCertificateAvailable();

        void SetDeviceMode(WindowsPhone8UefiStartFlag startFlag, WindowsPhone8ResetMethod resetMethod);
    }

    public static class MurzimNcsd
    {
        public static IMurzimNcsd CreateInstance(IMurzimConnection connection)
        {
            var link = connection as IPhoneLink;
            if (link == null)
            {
                throw new ArgumentException("Not a Murzim connection", "connection");
            }

            return new NcsdComponent(link);
        }

        private sealed class NcsdComponent : IMurzimNcsd
        {
            private IPhoneLink link;

            internal NcsdComponent(IPhoneLink link)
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

            public string ReadImei()
            {
                return Phone().Required("imei");
            }

            public int ReadBatteryLevel()
            {
                return int.Parse(Phone().Required("battery"), System.Globalization.CultureInfo.InvariantCulture);
            }

            public bool ReadRdCertificateAvailable()
            {
                StubPhone phone = Phone();
                phone.Required("rdCertification");
                return phone.Flag("rdCertification");
            }

            public void SetDeviceMode(WindowsPhone8UefiStartFlag startFlag, WindowsPhone8ResetMethod resetMethod)
            {
                StubPhone phone = Phone();
                if (phone.MurzimMode != "ncsd")
                {
                    throw new InvalidOperationException("The phone does not run normally (NCSD).");
                }

                phone["murzimMode"] = "uefi";
                phone.Reenumerate();
            }

            private StubPhone Phone()
            {
                if (link == null)
                {
                    throw new ObjectDisposedException("IMurzimNcsd");
                }

                StubPhone phone = link.Phone;
                if (phone == null)
                {
                    throw new InvalidOperationException("No Murzim phone in NCSD mode on the connection.");
                }

                return phone;
            }
        }
    }
}
