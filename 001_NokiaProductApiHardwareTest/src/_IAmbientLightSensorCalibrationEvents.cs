namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source interface of AmbientLightSensorCalibrationClass. Its Guid is the one
    /// _IAmbientLightSensorCalibrationEvents_EventProvider looks up in the connection point container.
    /// It declares no callback, as its sink helper implements none.
    /// </summary>
    [ComImport, Guid("0324ED02-EC5C-4715-94C1-AAE1202538F4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IAmbientLightSensorCalibrationEvents
    {
    }
}
