namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Memory card test, first version: the test on the default card reader and on a chosen one, as
    /// MmcTestClass implements them. The DispId is the one the class gives. The files give no Guid for
    /// IMmcTest, so this one is fresh.
    /// </summary>
    [ComImport, Guid("A95130AD-CC9F-4E76-A8F4-74563F3155C1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMmcTest
    {
        [DispId(0x60020000)]
        void RunMmcTest([Out] out EnumMmcTestResult peTestResult);
        void RunMmcTest([In] int lIndexCardReader, [Out] out EnumMmcTestResult peTestResult);
    }
}
