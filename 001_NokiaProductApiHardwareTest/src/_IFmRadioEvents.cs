namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of FmRadioClass. Its Guid is the one _IFmRadioEvents_EventProvider looks
    /// up in the connection point container. It declares no callback, as its sink helper implements
    /// none.
    /// </summary>
    [ComImport, Guid("CB3D69A3-4F33-43EF-9693-6A1888D72480"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFmRadioEvents
    {
    }
}
