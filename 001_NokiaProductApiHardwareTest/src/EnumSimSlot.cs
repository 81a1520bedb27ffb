/*
 * SIM slot selector, slot 1 as 1 and slot 2 as 2.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumSimSlot
{
    eSimSlot1 = 1,
    eSimSlot2
}
