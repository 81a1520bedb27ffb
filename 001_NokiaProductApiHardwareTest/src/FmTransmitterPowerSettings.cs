namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of FmTransmitterPowerSettingsClass: it stands for the default interface
    /// IFmTransmitterPowerSettings, the type the other interfaces hand the object back as. It takes the
    /// Guid of its default interface, IFmTransmitterPowerSettings, which the files do not give (fresh,
    /// see there).
    /// </summary>
    [ComImport, Guid("E4D116FC-3216-4330-A8FF-CD4F5619D97A"), CoClass(typeof(FmTransmitterPowerSettingsClass))]
    public interface FmTransmitterPowerSettings : IFmTransmitterPowerSettings
    {
    }
}
