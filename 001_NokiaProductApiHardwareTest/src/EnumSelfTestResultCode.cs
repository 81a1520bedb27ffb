/*
 * Result code reported for a single self-test.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumSelfTestResultCode
{
    /// <summary>
    /// Members run from 0 (Ok) through 14 (Executing) in declaration order.
    /// </summary>
    eSelfTestResultCodeOk,
    eSelfTestResultCodeFail,
    eSelfTestResultCodeBusy,
    eSelfTestResultCodeNotExecuted,
    eSelfTestResultCodeNotSupported,
    eSelfTestResultCodeShortCircuit,
    eSelfTestResultCodeNoSignal,
    eSelfTestResultCodeNoPower,
    eSelfTestResultCodeWrongOrMissingID,
    eSelfTestResultCodeNoSim,
    eSelfTestResultCodeMinor,
    eSelfTestResultCodeSevere,
    eSelfTestResultCodeFatal,
    eSelfTestResultCodeTimeout,
    eSelfTestResultCodeExecuting,
    /// <summary>
    /// 0xff (255) lies well clear of the 0 to 14 run.
    /// </summary>
    eSelfTestResultCodeResultUndef = 0xff
}
