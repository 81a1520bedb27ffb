/*
 * IrDA stress test error codes as negative values.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumIrdaStressTestErrors
{
    HARDWARE_IRDASTRESSTEST_E_FAILED = -2079385344,
    /// <summary>
    /// Implicitly one above the previous member, so -2079385343; the next member breaks the
    /// sequence with its own explicit value.
    /// </summary>
    HARDWARE_IRDASTRESSTEST_E_INVALID_PARAMETER,
    HARDWARE_IRDASTRESSTEST_E_UNEXPECTED_RESPONSE_ID = -2079909630
}
