namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of ProximitySensorClass: it joins the default interface IProximitySensor with
    /// the event interface _IProximitySensorEvents_Event, so a caller can use the object and attach its
    /// event handlers through one type. It takes the Guid of its default interface, IProximitySensor,
    /// which the files do not give (fresh, see there).
    /// </summary>
    [ComImport, Guid("40DAB499-7E21-4EF2-BA02-038832080DBF"), CoClass(typeof(ProximitySensorClass))]
    public interface ProximitySensor : IProximitySensor, _IProximitySensorEvents_Event
    {
    }
}
