/*
 * Extends the IFmRadio2 member list with SetAntenna, keeping the same order and dispatch ids,
 * under a distinct Guid, so a caller holding only IFmRadio2 cannot reach antenna selection.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("35C6F135-DBC0-4646-9DF8-F130D0046E30")]
    public interface IFmRadio3
    {
        [DispId(1610743808)]
        void Start([In] int lFrequency, [In] EnumFmRadioOperationMode eOperationMode);
        [DispId(1610743809)]
        void Stop();
        [DispId(1610743810)]
        void WriteFrequency([In] int lFrequency);
        [DispId(1610743811)]
        int ReadRssiLevel();
        [DispId(1610743812)]
        void WriteAudioMode([In] EnumFmRadioAudioMode eMode);
        [DispId(1610743813)]
        EnumFmRadioAudioMode ReadAudioMode();
        [DispId(1610743814)]
        void Mute([In] EnumFmRadioMutings eMute);
        [DispId(1610743815)]
        void SetRange([In] EnumFmRadioRanges eRange);
        [DispId(1610743816)]
        int GetRanges();
        [DispId(1610743817)]
        int GetRangeFrequencyStep([In] EnumFmRadioRanges eRange);
        /// <summary>
        /// SetAntenna takes the next id after GetRangeFrequencyStep and the last slot, which leaves
        /// every earlier member where IFmRadio2 places it.
        /// </summary>
        [DispId(1610743818)]
        void SetAntenna([In] EnumFmRadioAntenna eAntenna);
    }
}
