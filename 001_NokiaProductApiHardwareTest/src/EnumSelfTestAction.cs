/*
 * Choice of which set of self-tests to run.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumSelfTestAction
{
    /// <summary>
    /// Values 0 to 5 run in declaration order; the care-test set alone jumps to 128.
    /// </summary>
    eSelfTestActionListedTests,
    eSelfTestActionStartupTests,
    eSelfTestActionRuntimeTests,
    eSelfTestActionAllPossibleTests,
    eSelfTestActionBackgroundTests,
    eSelfTestActionDetailedTests,
    eSelfTestActionCareTests = 128
}
