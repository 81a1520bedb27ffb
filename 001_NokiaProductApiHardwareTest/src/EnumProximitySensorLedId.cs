/*
 * Proximity sensor LED identifiers numbered from 1 to 3.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumProximitySensorLedId
{
    eProximitySensorLedld1 = 1,
    eProximitySensorLedld2,
    eProximitySensorLedld3
}
