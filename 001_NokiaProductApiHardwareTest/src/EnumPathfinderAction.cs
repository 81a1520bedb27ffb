/*
 * Pathfinder switch action, off as 0 and on as 1.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumPathfinderAction
{
    ePathfinderOff,
    ePathfinderOn
}
