namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of BootModeClass: it joins the default interface IBootMode with the event
    /// interface _IBootModeEvents_Event, so a caller can use the object and attach its event handlers
    /// through one type. It takes the Guid of its default interface, IBootMode.
    /// </summary>
    [ComImport, Guid("A21588AF-1034-4D78-9685-80F5691B0E93"), CoClass(typeof(BootModeClass))]
    public interface BootMode : IBootMode, _IBootModeEvents_Event
    {
    }
}
