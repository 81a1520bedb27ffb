namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of IrdaStressTestClass for managed callers; _IIrdaStressTestEvents declares no
    /// callback, so there is no event to attach. ComEventInterface names the provider the runtime makes
    /// for the object.
    /// </summary>
    [ComEventInterface(typeof(_IIrdaStressTestEvents), typeof(_IIrdaStressTestEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IIrdaStressTestEvents_Event
    {
    }
}
