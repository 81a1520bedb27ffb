// Stand-in for Nokia.Murzim.Uefi.BootManager and Nokia.Murzim.Uefi.PhoneInfoApp: the UEFI boot
// manager and phone information application of a Murzim phone.
using System;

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
            throw new NotImplementedException("The Murzim boot manager comes with recovery.");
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
            throw new NotImplementedException("The Murzim phone info application comes with recovery.");
        }
    }
}
