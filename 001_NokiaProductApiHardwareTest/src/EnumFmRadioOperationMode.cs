/*
 * FM radio operation modes, numbered 0 to 3 in declaration order.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmRadioOperationMode
{
    eFmRadioOperationModeNormal,
    eFmRadioOperationModeIhf,
    eFmRadioOperationModeAlarm,
    eFmRadioOperationModeOnWithoutAudioRouting
}
