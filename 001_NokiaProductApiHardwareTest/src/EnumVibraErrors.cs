/*
 * Vibra error codes in one consecutive negative block.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumVibraErrors
{
    /// <summary>
    /// Each later member is one higher, so VIBRA_E_FEATURE_NOT_SUPPORTED is -2079386872.
    /// </summary>
    VIBRA_E_WRONG_RESPONSE = -2079386880,
    VIBRA_E_NOT_VALID,
    VIBRA_E_FAIL,
    VIBRA_E_BUSY,
    VIBRA_E_ALLOC_FAIL,
    VIBRA_E_INTENSITY_OUT_OF_RANGE,
    VIBRA_E_INVALID_STATUS,
    VIBRA_E_INVALID_ACTION,
    VIBRA_E_FEATURE_NOT_SUPPORTED
}
