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
        public static WindowsPhone8ProductOperatingMode MapVidAndPid(string vidAndPid)
        {
            throw new NotImplementedException("Mapping USB ids to Murzim modes comes with recovery.");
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
