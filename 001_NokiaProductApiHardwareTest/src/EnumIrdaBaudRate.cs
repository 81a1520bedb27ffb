/*
 * IrDA baud rates expressed as single-bit codes.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumIrdaBaudRate
{
    /// <summary>
    /// Each rate is its own power of two, 1 through 0x100, so several rates can be OR-ed into one
    /// mask without overlapping.
    /// </summary>
    eIrdaBaudRate2400 = 1,
    eIrdaBaudRate9600 = 2,
    eIrdaBaudRate19200 = 4,
    eIrdaBaudRate38400 = 8,
    eIrdaBaudRate57600 = 0x10,
    eIrdaBaudRate115200 = 0x20,
    eIrdaBaudRate576000 = 0x40,
    eIrdaBaudRate1152000 = 0x80,
    eIrdaBaudRate4000000 = 0x100
}
