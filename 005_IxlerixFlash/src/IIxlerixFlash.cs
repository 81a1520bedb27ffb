using System;
using System.Collections.Generic;

namespace Ixlerix.Flash
{
    /// <summary>
    /// Mode used for running the device
    /// </summary>
    public enum IxlerixFlashDeviceMode
    {
        /// <summary>
        /// Boot rom mode
        /// </summary>
        DeviceModeBootRom,

        /// <summary>
        /// Flash mode
        /// </summary>
        DeviceModeFlash
    }

    /// <summary>
    /// Format parameter
    /// </summary>
    public enum IxlerixFlashFormat
    {
        /// <summary>
        /// User data
        /// </summary>
        UserData,

        /// <summary>
        /// Full format
        /// </summary>
        Full
    }

    /// <summary>
    /// Format mode
    /// </summary>
    public enum IxlerixFlashFormatMode
    {
        /// <summary>
        /// Fast mode causes faster erasing but it can't guarantee that whole
        /// target memory is erased.
        /// </summary>
        Fast,

        /// <summary>
        /// Format with safe mode will erase whole memory target memory.
        /// </summary>
        Safe
    }

    /// <summary>
    /// Restart mode
    /// </summary>
    public enum IxlerixFlashRestartToMode
    {
        /// <summary>
        /// Use default mode defined in cpass config file
        /// </summary>
        Default,

        /// <summary>
        /// Use local mode
        /// </summary>
        Local,

        /// <summary>
        /// Use normal mode
        /// </summary>
        Normal
    }

    /// <summary>
    /// Ixlerix flash library interface to enable easy Moq or replace
    /// library.
    /// 
    /// IxlerixFlash progress event is called on following phases
    /// - Load DA
    /// - Download binary
    /// - Blow efuses
    /// - Restart device
    /// - Set device mode
    /// - Make format
    /// - Set device to hardware routing
    /// - Read hardware routing
    /// - Restart mode
    /// </summary>
    public interface IIxlerixFlash
    {
        /// <summary>
        /// Progress event
        /// </summary>
        event EventHandler<IxlerixFlashProgressEventArgs> Progress;

        /// <summary>
        /// Sla Info
        /// </summary>
        event EventHandler<IxlerixFlashSlaChallengeEventArgs> SlaInfo;

        /// <summary>
        /// Gets com port attribute
        /// </summary>
        int ComPort { get; }

        /// <summary>
        /// Gets or sets brom.dll property for tool logging enablation.
        /// </summary>
        bool BromDllLoggingEnabled { get; set; }

        /// <summary>
        /// Gets or sets brom.dll property for specifiyng tool logging directory
        /// </summary>
        string BromDllLoggingPath { get; set; }

        /// <summary>
        /// Gets or sets brom.dll property for specifying tool logging file name
        /// </summary>
        string BromDllLoggingFileName { get; set; }

        /// <summary>
        /// Gets or sets brom.dll property to connect to phone without battery.
        /// Set to false by default.
        /// </summary>
        bool ConnectWithoutBattery { get; set; }

        /// <summary>
        /// Gets or sets secure DA path for flashing.
        /// </summary>
        string SecureDaPath { get; set; }

        /// <summary>
        /// Initialize flashing tools, this enables logging and prepares com port
        /// </summary>
        /// <param name="secureDownload">Is secure download activated. Takes place
        /// if you DAA has been disabled.</param>
        /// <param name="typeDesignator">Handset type designator. Used to selected proper secure da version.</param>
        void Initialize(bool secureDownload = false, string typeDesignator = null);

        /// <summary>
        /// Uninitialize IxlerixFlash library, closes needed files and IxlerixFlash can't be used
        /// before next call to initilize.
        /// </summary>
        void UnInitialize();

        /// <summary>
        /// Set scatter file needed in order to make flashing
        /// </summary>
        /// <param name="configFilePath">scatter file path to be used</param>
        /// <param name="loadRootcertFile">Load root_cert file, true load, false does not load.</param>
        void SetConfigFile(string configFilePath, bool loadRootcertFile);

        /// <summary>
        /// Set authentication file needed in download agent authentication
        /// </summary>
        /// <param name="authFilePath">architecture file path to be used</param>
        void SetAuthFile(string authFilePath);

        /// <summary>
        /// Make query to target for hardware randum number. Needed in authentication and s-sla
        /// </summary>
        /// <returns>hardware random number</returns>
        byte[] ReadHrId();

        /// <summary>
        /// Makes the actual binary programming
        /// </summary>
        void Program();

        /// <summary>
        /// Set sla challenge provided from s-cpass
        /// </summary>
        /// <param name="slaChallenge">target random number for challenge</param>
        void SetSlaChallenge(byte[] slaChallenge);

        /// <summary>
        /// Blow efuses provided from command line
        /// </summary>
        /// <param name="efusesToBlow">list of efuses to burn</param>
        void BlowEfuses(List<EfuseName> efusesToBlow);

        /// <summary>
        /// Set running mode for device. Boot rom mode on when doing DAA or Flash mode
        /// which is normal running mode
        /// </summary>
        /// <param name="mode">current running mode</param>
        void SetDeviceMode(IxlerixFlashDeviceMode mode);

        /// <summary>
        /// Disconnects the usb and restarts the device.
        /// </summary>
        void RestartDevice(IxlerixFlashRestartToMode mode = IxlerixFlashRestartToMode.Default);

        /// <summary>
        /// Make the format of the device
        /// </summary>
        /// <param name="formatAction">Format action</param>
        /// <param name="formatMode">Format mode</param>
        void Format(IxlerixFlashFormat formatAction, IxlerixFlashFormatMode formatMode = IxlerixFlashFormatMode.Fast);

        /// <summary>
        /// Select files for download
        /// </summary>
        /// <param name="filesForDownload">list of files for download</param>
        void SelectFilesForDownload(List<string> filesForDownload);

        /// <summary>
        /// Readback device for _DL_Binaries folder
        /// </summary>
        /// <param name="filePath">target file path</param>
        /// <param name="startAddress">start address for readback</param>
        /// <param name="length">reaback length, where</param>
        void ReadbackDevice(string filePath, uint startAddress, uint length);

        /// <summary>
        /// Gets flash size
        /// </summary>
        uint GetFlashSize();
    }
}
