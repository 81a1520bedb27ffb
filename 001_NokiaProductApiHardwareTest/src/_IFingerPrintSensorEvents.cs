namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of FingerPrintSensorClass. Its Guid is the one
    /// _IFingerPrintSensorEvents_EventProvider looks up in the connection point container. It declares
    /// no callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("81BAFF8F-1884-49AF-A68B-724D9C5C6BD4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFingerPrintSensorEvents
    {
    }
}
