/*
 * Fingerprint sensor error codes as one consecutive block of negative values.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumFingerPrintSensorErrors
{
    /// <summary>
    /// Later members count up by one from here, so FINGERPRINTSENSOR_E_ILLEGAL_SB_ID is
    /// -2079383548.
    /// </summary>
    FINGERPRINTSENSOR_E_FEATURE_NOT_SUPPORTED = -2079383552,
    FINGERPRINTSENSOR_E_CALIBATION_FAILED,
    FINGERPRINTSENSOR_E_TEST_FAIL,
    FINGERPRINTSENSOR_E_WRONG_RESPONSE,
    FINGERPRINTSENSOR_E_ILLEGAL_SB_ID
}
