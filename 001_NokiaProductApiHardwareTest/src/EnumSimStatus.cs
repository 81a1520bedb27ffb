/*
 * SIM status, with Ok as 0 and failure states following.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumSimStatus
{
    eSimStatusOk,
    eSimStatusDisconnected,
    eSimStatusNotAvailable,
    eSimStatusNotInitialised,
    eSimStatusNotOk
}
