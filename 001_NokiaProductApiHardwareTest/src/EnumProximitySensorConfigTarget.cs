/*
 * Proximity sensor configuration target, emitter or detector.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumProximitySensorConfigTarget
{
    eProximitySensorConfigTargetEmitter,
    eProximitySensorConfigTargetDetector
}
