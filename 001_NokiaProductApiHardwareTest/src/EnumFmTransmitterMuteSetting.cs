/*
 * FM transmitter mute settings; 0xb, 12, 0x20 and 34 equal EnumFmRadioMutings' on, off, left and
 * right codes.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmTransmitterMuteSetting
{
    eFmTransmitterMuteSettingAll = 0xb,
    eFmTransmitterMuteSettingOff = 12,
    eFmTransmitterMuteSettingLeft = 0x20,
    eFmTransmitterMuteSettingRight = 34
}
