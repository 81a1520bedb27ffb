/*
 * Self-test error codes in two consecutive runs of negative values.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumSelfTestErrors
{
    /// <summary>
    /// Each following member adds one, so SELFTEST_E_DLL_NOT_UNLOADED is -2079389687.
    /// </summary>
    SELFTEST_E_SERVER_FAIL = -2079389696,
    SELFTEST_E_INVALID_ARG,
    SELFTEST_E_INVALID_ID,
    SELFTEST_E_NULL_POINTER,
    SELFTEST_E_SERVER_BUSY,
    SELFTEST_E_SERVER_WRONG_RESPONSE,
    SELFTEST_E_NOT_AUTHENTICATED_RESPONSE,
    SELFTEST_E_BITMAP_INVALID,
    SELFTEST_E_DLL_NOT_LOADED,
    SELFTEST_E_DLL_NOT_UNLOADED,
    /// <summary>
    /// This restarts the count 7 above the previous member, so SELFTEST_E_SERVER_DIFFERENT_IDS is
    /// -2079389678.
    /// </summary>
    SELFTEST_E_FLS5_NOT_INITIALIZED = -2079389680,
    SELFTEST_E_FLS5_ATC_GENERIC_FAILED,
    SELFTEST_E_SERVER_DIFFERENT_IDS
}
