/*
 * Declares a dual COM interface for current measurement whose steps are added with a mode, level,
 * channel and on-time, then run or cleared as a sequence.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("3FC6DEC7-E977-49B9-9DE1-42ACEEA9F0D5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICurrentMeasurement
    {
        [DispId(1)]
        void AddStep([In] EnumCurrentMeasurementMode eMode, [In] int lLevel, [In] int lChannel, [In] int lOnTime);
        [DispId(2)]
        void RunSequence();
        [DispId(3)]
        void ClearSequence();
    }
}
