namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of SelfTestClass: it joins the default interface ISelfTest with the event
    /// interface _ISelfTestEvents_Event, so a caller can use the object and attach its event handlers
    /// through one type. It takes the Guid of its default interface, ISelfTest.
    /// </summary>
    [ComImport, Guid("F48FD6E3-44D5-41E8-9C33-AFF9811FD02C"), CoClass(typeof(SelfTestClass))]
    public interface SelfTest : ISelfTest, _ISelfTestEvents_Event
    {
    }
}
