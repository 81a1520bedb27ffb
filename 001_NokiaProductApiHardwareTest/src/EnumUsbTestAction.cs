/*
 * USB test action: start or stop power-on, plus a hidden "none" value.
 */
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest;

public enum EnumUsbTestAction
{
    eUsbTestActionPowerOnStart = 1,
    eUsbTestActionPowerOnStop = 2,
    /// <summary>
    /// FHidden keeps this -1 member out of the view that COM type library browsers show.
    /// </summary>
    [TypeLibVar(TypeLibVarFlags.FHidden)]
    eUsbTestActionNone = -1
}
