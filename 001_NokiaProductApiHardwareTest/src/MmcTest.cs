namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of MmcTestClass: it joins the default interface IMmcTest with the event
    /// interface _IMmcTestEvents_Event, so a caller can use the object and attach its event handlers
    /// through one type. It takes the Guid of its default interface, IMmcTest, which the files do not
    /// give (fresh, see there).
    /// </summary>
    [ComImport, Guid("A95130AD-CC9F-4E76-A8F4-74563F3155C1"), CoClass(typeof(MmcTestClass))]
    public interface MmcTest : IMmcTest, _IMmcTestEvents_Event
    {
    }
}
