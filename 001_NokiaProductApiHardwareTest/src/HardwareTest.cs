namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of HardwareTestClass. It takes the Guid of its default interface,
    /// IHardwareTest (itself fresh, see there).
    /// </summary>
    [ComImport, Guid("B2C82388-C7AD-4DC0-B050-5E513148909F"), CoClass(typeof(HardwareTestClass))]
    public interface HardwareTest : IHardwareTest
    {
    }
}
