/*
 * FM transmitter audio mode, mono as 9 and stereo as 10.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmTransmitterAudioMode
{
    eFmTransmitterAudioModeMono = 9,
    eFmTransmitterAudioModeStereo
}
