/*
 * Proximity sensor hardware type, numbered 0, 1 and 3.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumProximitySensorHwType
{
    eProximitySensorHwTypeNone,
    eProximitySensorHwTypeRosaLong,
    eProximitySensorHwTypeDiPro = 3
}
