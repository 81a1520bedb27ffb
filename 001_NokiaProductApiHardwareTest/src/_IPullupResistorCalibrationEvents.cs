namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of PullupResistorCalibrationClass. Its Guid is the one
    /// _IPullupResistorCalibrationEvents_EventProvider looks up in the connection point container. It
    /// declares no callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("EA9B7009-1DC4-4283-8BBF-A709625B0D12"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPullupResistorCalibrationEvents
    {
    }
}
