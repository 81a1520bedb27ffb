/*
 * Vibra priority levels, each coded as a distinct single bit.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumVibraPriority
{
    /// <summary>
    /// Values double from 1 up to 0x80, so the levels never share a bit.
    /// </summary>
    ePriorityGame1 = 1,
    ePriorityGame2 = 2,
    ePriorityRingtone1 = 4,
    ePriorityRingtone2 = 8,
    ePriorityAlert1 = 0x10,
    ePriorityAlert2 = 0x20,
    ePriorityHigh1 = 0x40,
    ePriorityHigh2 = 0x80
}
