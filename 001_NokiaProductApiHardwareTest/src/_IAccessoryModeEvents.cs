namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of AccessoryModeClass. Its Guid is the one
    /// _IAccessoryModeEvents_EventProvider looks up in the connection point container. It declares no
    /// callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("772D5D28-57F1-4BAA-B1BC-433DA780209D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IAccessoryModeEvents
    {
    }
}
