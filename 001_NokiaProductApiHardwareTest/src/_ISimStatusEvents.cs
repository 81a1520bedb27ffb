namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of SimStatusClass. Its Guid is the one _ISimStatusEvents_EventProvider
    /// looks up in the connection point container. It declares no callback, as its sink helper
    /// implements none.
    /// </summary>
    [ComImport, Guid("1C4E4342-0020-4619-90DA-571C05416461"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ISimStatusEvents
    {
    }
}
