namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// First version; FmTransmitterPowerSettingsClass implements no member of it (they come through
    /// IFmTransmitterPowerSettings2), so it declares none. The files give no Guid for
    /// IFmTransmitterPowerSettings, so this one is fresh.
    /// </summary>
    [ComImport, Guid("E4D116FC-3216-4330-A8FF-CD4F5619D97A"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFmTransmitterPowerSettings
    {
    }
}
