namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of FmTransmitterClass. Its Guid is the one
    /// _IFmTransmitterEvents_EventProvider looks up in the connection point container. It declares no
    /// callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("729604C8-8CF5-4C50-BA5C-F27C70DB8534"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFmTransmitterEvents
    {
    }
}
