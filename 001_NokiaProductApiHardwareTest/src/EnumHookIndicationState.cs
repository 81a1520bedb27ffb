/*
 * Whether a hook indication arrived, received as 0.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumHookIndicationState
{
    eHookIndicationReceived,
    eHookIndicationNotReceived
}
