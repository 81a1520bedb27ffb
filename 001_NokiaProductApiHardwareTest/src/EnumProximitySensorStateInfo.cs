/*
 * Reported proximity sensor state: off, on or none.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumProximitySensorStateInfo
{
    eProximitySensorStateInfoOff,
    eProximitySensorStateInfoOn,
    eProximitySensorStateInfoNone
}
