/*
 * FM transmitter device states, numbered 1 (off) through 6 (tone on) in declaration order.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFmTransmitterDeviceState
{
    eFmTransmitterDeviceStateOff = 1,
    eFmTransmitterDeviceStatePoweredUp,
    eFmTransmitterDeviceStateOn,
    eFmTransmitterDeviceStateScanning,
    eFmTransmitterDeviceStateChirpOn,
    eFmTransmitterDeviceStateToneOn
}
