namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of SelfTestClass. Its Guid is the one _ISelfTestEvents_EventProvider
    /// looks up in the connection point container. It declares no callback, as its sink helper
    /// implements none.
    /// </summary>
    [ComImport, Guid("7B29EE16-7730-11D7-9F83-0090272D9BAC"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ISelfTestEvents
    {
    }
}
