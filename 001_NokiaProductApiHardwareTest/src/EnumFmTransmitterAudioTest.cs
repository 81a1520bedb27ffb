/*
 * FM transmitter audio test channel, right as 1 and left as 2.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmTransmitterAudioTest
{
    eFmTransmitterAudioTestRight = 1,
    eFmTransmitterAudioTestLeft
}
