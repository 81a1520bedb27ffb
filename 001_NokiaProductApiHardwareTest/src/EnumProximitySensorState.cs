/*
 * Proximity sensor on/off state, coded 0x58 and 0x59.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumProximitySensorState
{
    eProximitySensorStateOn = 0x58,
    eProximitySensorStateOff
}
