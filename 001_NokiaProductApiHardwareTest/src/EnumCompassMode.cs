/*
 * Compass operating modes, given explicit, non-contiguous numeric codes.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumCompassMode
{
    eCompassModePowerOn = 0,
    eCompassModePowerOff = 3,
    eCompassModeOffsetStrapOn = 6,
    eCompassModeOffsetStrapOff = 7
}
