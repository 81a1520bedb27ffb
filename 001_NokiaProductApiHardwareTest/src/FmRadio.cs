namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of FmRadioClass: it joins the default interface IFmRadio with the event
    /// interface _IFmRadioEvents_Event, so a caller can use the object and attach its event handlers
    /// through one type. It takes the Guid of its default interface, IFmRadio.
    /// </summary>
    [ComImport, Guid("233A13E5-91DE-4C3B-ADA7-8ABB8F77AAB8"), CoClass(typeof(FmRadioClass))]
    public interface FmRadio : IFmRadio, _IFmRadioEvents_Event
    {
    }
}
