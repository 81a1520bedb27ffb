/*
 * FM radio antenna selection, internal or external, as fixed numeric codes.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmRadioAntenna
{
    eFmRadioAntennaInternal = 0x14,
    eFmRadioAntennaExternal = 0x15
}
