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
            return new NcsdComponent(connection);
        }

        private sealed class NcsdComponent : IdentityComponent, IMurzimNcsd
        {
            internal NcsdComponent(IMurzimConnection connection)
                : base(connection, "Murzim", "IMurzimNcsd", "No Murzim phone in NCSD mode on the connection.")
            {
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
        }
    }
}
