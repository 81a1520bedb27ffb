/*
 * FM radio mute settings, each carrying an explicit, non-sequential numeric code.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmRadioMutings
{
    eFmRadioMuteOff = 12,
    eFmRadioMuteOn = 11,
    eFmRadioMuteLeft = 32,
    eFmRadioMuteOffLeft = 33,
    eFmRadioMuteRight = 34,
    eFmRadioMuteOffRight = 35
}
