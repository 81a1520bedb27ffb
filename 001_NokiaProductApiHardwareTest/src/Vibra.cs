namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of VibraClass: it joins the default interface IVibra with the event interface
    /// _IVibraEvents_Event, so a caller can use the object and attach its event handlers through one
    /// type. It takes the Guid of its default interface, IVibra.
    /// </summary>
    [ComImport, Guid("BDBA4B52-225F-44F4-82D3-654EAC65CFCA"), CoClass(typeof(VibraClass))]
    public interface Vibra : IVibra, _IVibraEvents_Event
    {
    }
}
