/*
 * Identifies the FM transmitter chip model, numbered 1 to 3.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmTransmitterChipId
{
    eFmTransmitterChipIdSi471x = 1,
    eFmTransmitterChipIdTi6450,
    eFmTransmitterChipIdCsrBc7
}
