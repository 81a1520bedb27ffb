using System.IO;

namespace ElmeNia.Settings.Info
{
    /// <summary>
    /// Where the program keeps firmware packages and the files unpacked from them.
    /// </summary>
    public static class FirmwareInfo
    {
        public static string FirmwarePath
        {
            get { return Path.Combine(AppInfo.AppDataPath(), "Firmware"); }
        }
    }
}
