namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// IrDA stress test: one run with a byte pattern, iterations, baud rate and pulse timing. The
    /// DispId is the one IrdaStressTestClass gives. The files give no Guid for IIrdaStressTest, so this
    /// one is fresh.
    /// </summary>
    [ComImport, Guid("E447CE25-3B66-4D17-B37B-4E8F29354242"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IIrdaStressTest
    {
        [DispId(1)]
        void Execute([In] int lPattern, [In] int lIterations, [In] EnumIrdaBaudRate eIrdaBaudRate, [In] int lPulseWidth, [In] int lDelay);
    }
}
