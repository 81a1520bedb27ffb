namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of IrdaStressTestClass: it joins the default interface IIrdaStressTest with
    /// the event interface _IIrdaStressTestEvents_Event, so a caller can use the object and attach its
    /// event handlers through one type. It takes the Guid of its default interface, IIrdaStressTest,
    /// which the files do not give (fresh, see there).
    /// </summary>
    [ComImport, Guid("E447CE25-3B66-4D17-B37B-4E8F29354242"), CoClass(typeof(IrdaStressTestClass))]
    public interface IrdaStressTest : IIrdaStressTest, _IIrdaStressTestEvents_Event
    {
    }
}
