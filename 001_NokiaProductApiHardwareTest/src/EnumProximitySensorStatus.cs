/*
 * Proximity sensor test status: ok, fail or not supported.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumProximitySensorStatus
{
    eProximitySensorStatusOk,
    eProximitySensorStatusFail,
    eProximitySensorStatusNotSupported
}
