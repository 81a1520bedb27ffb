namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pathfinder self test of the speaker: switch it and set its parameters, with the DispIds
    /// PathfinderSpeakerClass gives. The files give no Guid for IPathfinderSpeaker, so this one is
    /// fresh.
    /// </summary>
    [ComImport, Guid("21B16C28-9393-4804-8B1D-ED253C332022"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPathfinderSpeaker
    {
        [DispId(0x60020000)]
        void SetState([In] EnumPathfinderAction eAction);
        [DispId(0x60020001)]
        void SetParameters([In] int lMasterVolume, [In] int lDuration, [In] int lFrequency, [In] int lAmplitude);
    }
}
