// Stand-in for Nokia.Murzim.Uefi.BootManager and Nokia.Murzim.Uefi.PhoneInfoApp: the UEFI boot
// manager and phone information application of a Murzim phone in UEFI. The boot manager reports
// its own (the stand-in's) version and the phone's battery; the phone information application
// reads the phone's identity and, continuing the boot, restarts it (normally, or into UEFI again
// while it is dead).
using System;
using Nokia.CareSuite.Connectivity;
using Stubs;

namespace Nokia.Murzim.Uefi
{
    /// <summary>What the UEFI applications of the stand-in (boot manager, phone information, flash) reach: a Murzim phone in UEFI.</summary>
    internal abstract class UefiComponent : PhoneComponent
    {
        protected UefiComponent(Nokia.Murzim.Connectivity.IMurzimConnection connection, string name)
            : base(connection, "Murzim", name, "No Murzim phone in UEFI on the connection.")
        {
        }

        protected override bool CanUse(StubPhone phone)
        {
            return phone.MurzimMode == "uefi";
        }
    }
}

namespace Nokia.Murzim.Uefi.BootManager
{
    public interface IMurzimBootManager
    {
        void Initialize();

        void Release();

        BootManagerInfo InfoQuery();

        BootManagerBatteryStatus BatteryStatus();

        void RebootToPhoneInfoApp();

        void RebootToFlashApp();

        void DisableTimeouts();
    }

    public static class MurzimBootManager
    {
        public static IMurzimBootManager CreateInstance(Nokia.Murzim.Connectivity.IMurzimConnection connection)
        {
            return new BootManagerComponent(connection);
        }

        private sealed class BootManagerComponent : UefiComponent, IMurzimBootManager
        {
            internal BootManagerComponent(Nokia.Murzim.Connectivity.IMurzimConnection connection) : base(connection, "IMurzimBootManager")
            {
            }

            public BootManagerInfo InfoQuery()
            {
                Phone();
                Version version = typeof(MurzimBootManager).Assembly.GetName().Version;
                return new BootManagerInfo
                {
                    UefiApp = "BootManager",
                    BootManagerApplicationVersion = version,
                    BootManagerProtocolVersion = version,
                    FlashAppApplicationVersion = version,
                    FlashAppProtocolVersion = version
                };
            }

            public BootManagerBatteryStatus BatteryStatus()
            {
                return new BootManagerBatteryStatus { ChargingPercent = Phone().Int("battery") };
            }

            /// <summary>The stand-in's UEFI applications all answer at once, so starting one only needs the phone there.</summary>
            public void RebootToPhoneInfoApp()
            {
                Phone();
            }

            public void RebootToFlashApp()
            {
                Phone();
            }

            /// <summary>The stand-in's UEFI never times out.</summary>
            public void DisableTimeouts()
            {
                Phone();
            }
        }
    }

    public sealed class BootManagerInfo
    {
        public string UefiApp { get; set; }

        public Version BootManagerApplicationVersion { get; set; }

        public Version BootManagerProtocolVersion { get; set; }

        public Version FlashAppApplicationVersion { get; set; }

        public Version FlashAppProtocolVersion { get; set; }

        public uint BlockTransferSize { get; set; }
    }

    public sealed class BootManagerBatteryStatus
    {
        public int ChargingCurrent { get; set; }

        public int ChargingPercent { get; set; }
    }
}

namespace Nokia.Murzim.Uefi.PhoneInfoApp
{
    public interface IMurzimPhoneInfoApp
    {
        void Initialize();

        void Release();

        string ReadTypeDesignator();

        string ReadProductCode();

        string ReadImei();

        void ContinueBoot();
    }

    public static class MurzimPhoneInfoApp
    {
        public static IMurzimPhoneInfoApp CreateInstance(Nokia.Murzim.Connectivity.IMurzimConnection connection)
        {
            return new PhoneInfoAppComponent(connection);
        }

        private sealed class PhoneInfoAppComponent : UefiComponent, IMurzimPhoneInfoApp
        {
            internal PhoneInfoAppComponent(Nokia.Murzim.Connectivity.IMurzimConnection connection) : base(connection, "IMurzimPhoneInfoApp")
            {
            }

            public string ReadTypeDesignator()
            {
                return Phone().Required("typeDesignator");
            }

            public string ReadProductCode()
            {
                return Phone().Required("productCode");
            }

            public string ReadImei()
            {
                return Phone().Required("imei");
            }

            public void ContinueBoot()
            {
                StubPhone phone = Phone();
                phone["murzimMode"] = phone.Dead ? "uefi" : "ncsd";
                phone.Reenumerate();
            }
        }
    }
}
