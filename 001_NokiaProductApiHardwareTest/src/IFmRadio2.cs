/*
 * Repeats every IFmRadio member with the same dispatch ids under its own Guid and appends
 * GetRangeFrequencyStep, which takes a range value and returns an integer.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("BD800080-B244-4884-9B72-2BC5A4708304")]
    public interface IFmRadio2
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
        /// <summary>
        /// Sits after GetRanges and takes the next id, so the shared members keep the slots and ids
        /// they have in IFmRadio.
        /// </summary>
        [DispId(1610743817)]
        int GetRangeFrequencyStep([In] EnumFmRadioRanges eRange);
    }
}
