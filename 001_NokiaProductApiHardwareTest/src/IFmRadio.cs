/*
 * Declares a dual COM interface for an FM radio: starting at a frequency and operation mode,
 * stopping, retuning, reading signal level, setting audio mode, muting and choosing ranges.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("233A13E5-91DE-4C3B-ADA7-8ABB8F77AAB8"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFmRadio
    {
        /// <summary>
        /// Dispatch ids rise by one per member in declaration order, and IFmRadio2 to IFmRadio4
        /// reuse them for the same members.
        /// </summary>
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
    }
}
