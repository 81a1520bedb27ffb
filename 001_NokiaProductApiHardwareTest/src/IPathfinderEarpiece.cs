namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pathfinder self test of the earpiece: switch it and set its parameters, with the DispIds
    /// PathfinderEarpieceClass gives. The files give no Guid for IPathfinderEarpiece, so this one is
    /// fresh.
    /// </summary>
    [ComImport, Guid("11C9DB32-A662-4165-8F9C-D447E552E906"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPathfinderEarpiece
    {
        [DispId(0x60020000)]
        void SetState([In] EnumPathfinderAction eAction);
        [DispId(0x60020001)]
        void SetParameters([In] int lMasterVolume, [In] int lDuration, [In] int lFrequency, [In] int lAmplitude);
    }
}
