/*
 * FM radio audio output mode, mono as 9 and stereo as 10.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmRadioAudioMode
{
    eFmRadioAudioModeMono = 9,
    eFmRadioAudioModeStereo
}
