/*
 * Carries a single proximity sensor threshold constant of 10.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumProximitySensorValue
{
    eProximitySensorValueThreshold = 10
}
