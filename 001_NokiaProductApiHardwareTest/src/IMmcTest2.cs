namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Adds the card test type and the number of card readers, which MmcTestClass implements for this
    /// version. The files give no Guid for IMmcTest2, so this one is fresh.
    /// </summary>
    [ComImport, Guid("D88707BA-7271-4936-B7F2-4538397B72E7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMmcTest2
    {
        EnumCardTestTypes TestType { get; [param: In] set; }
        int GetNumberOfCardReaders();
    }
}
