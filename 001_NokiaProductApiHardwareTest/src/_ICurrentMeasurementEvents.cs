namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of CurrentMeasurementClass. Its Guid is the one
    /// _ICurrentMeasurementEvents_EventProvider looks up in the connection point container. It declares
    /// no callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("C38ABFF0-3D79-458D-B76B-A4F3BA324CA6"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICurrentMeasurementEvents
    {
    }
}
