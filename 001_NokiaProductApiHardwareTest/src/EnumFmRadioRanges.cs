/*
 * FM radio band ranges; every nonzero member is a distinct single bit.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmRadioRanges
{
    eFmRadioRangeNone,
    eFmRadioRange1,
    eFmRadioRange2,
    eFmRadioRange3 = 4,
    eFmRadioRange4 = 8
}
