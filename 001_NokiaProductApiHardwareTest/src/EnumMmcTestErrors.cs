/*
 * Memory card test error codes, consecutive from a negative base.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumMmcTestErrors
{
    /// <summary>
    /// The following members count up by one, so MMCTEST_E_WRONG_INTERFACE_VERSION is -2079386537.
    /// </summary>
    MMCTEST_E_NULL_POINTER = -2079386544,
    MMCTEST_E_SERVER_FAIL,
    MMCTEST_E_WRONG_RESPONSE,
    MMCTEST_E_INVALID_TEST_TYPE,
    MMCTEST_E_INVALID_CARD_READER_NUMBER,
    MMCTEST_E_TEST_FAIL,
    MMCTEST_E_FEATURE_NOT_SUPPORTED,
    MMCTEST_E_WRONG_INTERFACE_VERSION
}
