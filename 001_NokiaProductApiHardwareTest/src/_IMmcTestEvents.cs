namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of MmcTestClass. Its Guid is the one _IMmcTestEvents_EventProvider looks
    /// up in the connection point container. It declares no callback, as its sink helper implements
    /// none.
    /// </summary>
    [ComImport, Guid("39C6C168-DDB9-47D6-83C9-FAFA52934369"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IMmcTestEvents
    {
    }
}
