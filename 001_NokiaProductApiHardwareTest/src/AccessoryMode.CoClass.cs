namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of AccessoryModeClass: it joins the default interface IAccessoryMode with the
    /// event interface _IAccessoryModeEvents_Event, so a caller can use the object and attach its event
    /// handlers through one type. It takes the Guid of its default interface, IAccessoryMode.
    /// </summary>
    [ComImport, Guid("65C269AA-264F-4A2E-B78C-675B7CFAE348"), CoClass(typeof(AccessoryModeClass))]
    public interface AccessoryMode : IAccessoryMode, _IAccessoryModeEvents_Event
    {
    }
}
