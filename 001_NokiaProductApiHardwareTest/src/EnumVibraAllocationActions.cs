/*
 * Vibra actions covering on/off, allocation and release, numbered 0 to 4.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumVibraAllocationActions
{
    eVibraActionOff,
    eVibraActionOn,
    eVibraActionAllocOff,
    eVibraActionAllocOn,
    eVibraActionFree
}
