/*
 * FM transmitter pre-emphasis setting, coded 1 and 2.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmTransmitterPreEmphasis
{
    eFmTransmitterPreEmphasis50 = 1,
    eFmTransmitterPreEmphasis75
}
