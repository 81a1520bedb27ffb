namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of BottomConnectorTestClass. Its Guid is the one
    /// _IBottomConnectorTestEvents_EventProvider looks up in the connection point container. It
    /// declares no callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("B903C237-5E71-45E1-B942-93B8EEE348C1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IBottomConnectorTestEvents
    {
    }
}
