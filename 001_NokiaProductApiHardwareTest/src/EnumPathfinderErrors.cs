/*
 * Pathfinder error codes grouped by output device.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumPathfinderErrors
{
    /// <summary>
    /// Each group begins 16 above the one before, and its second member is one above that start.
    /// </summary>
    PATHFINDER_E_NULL_POINTER = -2079383040,
    PATHFINDER_E_FEATURE_NOT_SUPPORTED,
    /// <summary>
    /// For example, PATHFINDER_VIBRA_E_INTENSITY_OUT_OF_RANGE is -2079383023.
    /// </summary>
    PATHFINDER_VIBRA_E_FAIL = -2079383024,
    PATHFINDER_VIBRA_E_INTENSITY_OUT_OF_RANGE,
    PATHFINDER_SPEAKER_E_FAIL = -2079383008,
    PATHFINDER_SPEAKER_E_VOLUME_OUT_OF_RANGE,
    PATHFINDER_EARPIECE_E_FAIL = -2079382992,
    PATHFINDER_EARPIECE_E_VOLUME_OUT_OF_RANGE
}
