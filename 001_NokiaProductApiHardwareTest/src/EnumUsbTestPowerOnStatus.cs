/*
 * USB test power-on result, on or timeout, plus a hidden "none".
 */
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest;

public enum EnumUsbTestPowerOnStatus
{
    eUsbTestPowerOnStatusOn = 1,
    eUsbTestPowerOnStatusTimeout = 2,
    /// <summary>
    /// -1 sits outside the real codes 1 and 2, and FHidden hides it in the type library.
    /// </summary>
    [TypeLibVar(TypeLibVarFlags.FHidden)]
    eUsbTestPowerOnStatusNone = -1
}
