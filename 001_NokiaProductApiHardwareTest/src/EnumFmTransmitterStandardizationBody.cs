/*
 * Regulatory body for the FM transmitter, numbered 1 (unknown) through 5 in order.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmTransmitterStandardizationBody
{
    eFmTransmitterStandardizationBodyUnknown = 1,
    eFmTransmitterStandardizationBodyFcc,
    eFmTransmitterStandardizationBodyEtsi,
    eFmTransmitterStandardizationBodyAnfr,
    eFmTransmitterStandardizationBodyChina
}
