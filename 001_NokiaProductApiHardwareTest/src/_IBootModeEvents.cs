namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of BootModeClass. Its Guid is the one _IBootModeEvents_EventProvider
    /// looks up in the connection point container. It declares no callback, as its sink helper
    /// implements none.
    /// </summary>
    [ComImport, Guid("DF35F62F-C6C3-4290-907B-8EC4DFB38E14"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IBootModeEvents
    {
    }
}
