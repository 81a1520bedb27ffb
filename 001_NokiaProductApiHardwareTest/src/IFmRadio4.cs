/*
 * Adds SetApeAudioVolumeLevel to the IFmRadio3 members under its own Guid, keeping their order and
 * dispatch ids, and is the only FM radio interface here with that member.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("1A5F9D61-9D1C-46E9-A95C-FC420758387C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFmRadio4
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
        [DispId(1610743818)]
        void SetAntenna([In] EnumFmRadioAntenna eAntenna);
        /// <summary>
        /// The level is a plain int with no range declared in the interface, so any check on its
        /// value falls to the implementation behind it.
        /// </summary>
        [DispId(1610743819)]
        void SetApeAudioVolumeLevel([In] int lLevel);
    }
}
