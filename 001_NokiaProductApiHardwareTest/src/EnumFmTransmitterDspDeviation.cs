/*
 * FM transmitter frequency deviation choices as codes 1 to 3.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmTransmitterDspDeviation
{
    eFmTransmitterDspDeviation75000Hz = 1,
    eFmTransmitterDspDeviation67500Hz,
    eFmTransmitterDspDeviation22500Hz
}
