// Stand-in for Nokia.WindowsPhone8.Definitions (OperatingMode, Uefi): the operating modes of a
// Windows Phone 8 (Murzim) phone and the UEFI start, reset, secure FFU and application codes.
using System;

namespace Nokia.WindowsPhone8.Definitions.OperatingMode
{
    public enum WindowsPhone8ProductOperatingMode
    {
        Unknown,
        ProductMode,
        TestMode,
        UefiApp
    }

    public static class WindowsPhone8ProductOperatingModeConverter
    {
        /// <summary>The mode a Murzim phone's USB ids ("VID_0421&amp;PID_0661") stand for; Unknown for other ids.</summary>
        public static WindowsPhone8ProductOperatingMode MapVidAndPid(string vidAndPid)
        {
            switch (Stubs.StubPhone.MurzimModeOfUsbIds(vidAndPid))
            {
                case "ncsd":
                    return WindowsPhone8ProductOperatingMode.ProductMode;
                case "label":
                    return WindowsPhone8ProductOperatingMode.TestMode;
                case "uefi":
                    return WindowsPhone8ProductOperatingMode.UefiApp;
                default:
                    return WindowsPhone8ProductOperatingMode.Unknown;
            }
        }
    }
}

namespace Nokia.WindowsPhone8.Definitions.Uefi
{
    public enum WindowsPhone8UefiStartFlag
    {
        RegularBootFlow,
        PreflashingReorganize
    }

    public enum WindowsPhone8ResetMethod
    {
        SoftReset,
        DirectReset
    }

    public enum WindowsPhone8SecureFfuMode
    {
        None,
        SecureFfu
    }

    public enum WindowsPhone8UefiApp
    {
        PhoneInfo,
        MurzimFwUpdate
    }
}
