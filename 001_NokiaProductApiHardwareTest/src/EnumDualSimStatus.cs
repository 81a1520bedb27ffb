/*
 * Dual SIM presence result: inserted, not inserted or test failed.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumDualSimStatus
{
    eDualSimStatusSimInserted,
    eDualSimStatusSimNotInserted,
    eDualSimStatusSimTestFailed
}
