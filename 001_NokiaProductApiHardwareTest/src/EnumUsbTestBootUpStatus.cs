/*
 * USB test boot-up signal level, low or high, plus a hidden "none".
 */
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest;

public enum EnumUsbTestBootUpStatus
{
    eUsbTestBootUpStatusLow = 1,
    eUsbTestBootUpStatusHigh = 2,
    /// <summary>
    /// -1 sits outside the real codes 1 and 2, and FHidden hides it in the type library.
    /// </summary>
    [TypeLibVar(TypeLibVarFlags.FHidden)]
    eUsbTestBootUpStatusNone = -1
}
