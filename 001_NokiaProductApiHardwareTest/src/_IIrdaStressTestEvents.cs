namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of IrdaStressTestClass. Its Guid is the one
    /// _IIrdaStressTestEvents_EventProvider looks up in the connection point container. It declares no
    /// callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("FB9423EC-4741-48C7-99B5-D6E029F94351"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IIrdaStressTestEvents
    {
    }
}
