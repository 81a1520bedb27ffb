/*
 * Proximity sensor server type, numbered from 1 to 3.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumProximitySensorServerType
{
    eProximitySensorServerTypeNone = 1,
    eProximitySensorServerTypeSensor,
    eProximitySensorServerTypeApeTest
}
