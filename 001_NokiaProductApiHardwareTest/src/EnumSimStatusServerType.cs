/*
 * SIM status server type, numbered from 1 to 3.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumSimStatusServerType
{
    eSimStatusServerTypeNone = 1,
    eSimStatusServerTypeSensor,
    eSimStatusServerTypeApeTest
}
