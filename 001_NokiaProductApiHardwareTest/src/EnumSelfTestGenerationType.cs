/*
 * Self-test generation type, coded 0 and 15.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumSelfTestGenerationType
{
    eSelfTestGenerationPF1 = 0,
    eSelfTestGenerationOther = 15
}
