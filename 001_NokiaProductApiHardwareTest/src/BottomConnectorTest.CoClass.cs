namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of BottomConnectorTestClass: it joins the default interface
    /// IBottomConnectorTest with the event interface _IBottomConnectorTestEvents_Event, so a caller can
    /// use the object and attach its event handlers through one type. It takes the Guid of its default
    /// interface, IBottomConnectorTest.
    /// </summary>
    [ComImport, Guid("FCDE4E7F-7F66-42AF-8719-811FF1737CE6"), CoClass(typeof(BottomConnectorTestClass))]
    public interface BottomConnectorTest : IBottomConnectorTest, _IBottomConnectorTestEvents_Event
    {
    }
}
