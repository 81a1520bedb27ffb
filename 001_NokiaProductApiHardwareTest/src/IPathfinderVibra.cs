namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pathfinder self test of the vibra: switch it and set its parameters, with the DispIds
    /// PathfinderVibraClass gives. The files give no Guid for IPathfinderVibra, so this one is fresh.
    /// </summary>
    [ComImport, Guid("294456FB-CF19-42D9-94C5-9647B641C847"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPathfinderVibra
    {
        [DispId(0x60020000)]
        void SetState([In] EnumPathfinderAction eAction);
        [DispId(0x60020001)]
        void SetParameters([In] int lIntensity, [In] int lMode, [In] int lChannel);
    }
}
