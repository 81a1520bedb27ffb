namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of AmbientLightSensorClass. Its Guid is the one
    /// _IAmbientLightSensorEvents_EventProvider looks up in the connection point container. It declares
    /// no callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("CCC1B3DA-CE15-40C7-859F-1F7CDFCD37EA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IAmbientLightSensorEvents
    {
    }
}
