/*
 * Memory card test result, from Ok (0) to bus width error.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumMmcTestResult
{
    eMmcTestOk,
    eMmcTestFail,
    eMmcTestNoAccess,
    eMmcTestMaximumBusWidthError
}
