namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Repeats the members of IMmcTest2 and adds the test of a chosen drive type (miniSD slot: MMC, SD
    /// or SDHC card). The files give no Guid for IMmcTest3, so this one is fresh.
    /// </summary>
    [ComImport, Guid("612B3F05-8246-4034-8BEC-D3CD8A771FCE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMmcTest3
    {
        EnumCardTestTypes TestType { get; [param: In] set; }
        int GetNumberOfCardReaders();
        void RunMmcTest([In] int lIndexCardReader, [In] EnumCardDriveType eDriveType, [Out] out EnumMmcTestResult peTestResult);
    }
}
