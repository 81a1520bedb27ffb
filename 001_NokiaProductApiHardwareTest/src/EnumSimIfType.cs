/*
 * SIM interface type, plain SIM as 1 and USB as 2.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumSimIfType
{
    eSimIfTypeSim = 1,
    eSimIfTypeSimUsb
}
