namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of VibraClass. Its Guid is the one _IVibraEvents_EventProvider looks up
    /// in the connection point container. It declares no callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("03647434-E9D1-45BB-90BB-FAF3EFFCA9C9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IVibraEvents
    {
    }
}
