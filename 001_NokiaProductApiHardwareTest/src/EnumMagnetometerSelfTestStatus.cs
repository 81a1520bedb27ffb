/*
 * Magnetometer self-test outcomes, with Ok as 0 and the failure kinds following.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumMagnetometerSelfTestStatus
{
    eMagnetometerSelfTestOk,
    eMagnetometerSelfTestFail,
    eMagnetometerSelfTestNoSupport,
    eMagnetometerSelfTestI2CFail,
    eMagnetometerSelfFailAlreadyInUse
}
