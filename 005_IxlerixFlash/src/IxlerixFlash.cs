using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixlerix.Diagnostics;
using Ixlerix.Flash.Brom;

namespace Ixlerix.Flash
{
    /// <summary>
    /// Ixlerix flash class provide facility to flash. Currently it used to flash support phone.
    /// </summary>
    public class IxlerixFlash : IIxlerixFlash
    {
        /// <summary>
        /// The port number is fixed for the life of the instance, so flashing another port needs a
        /// new instance from CreateInstance.
        /// </summary>
        private readonly int comPort;
        private BromWrapper bromWrapper;
        private byte[] slaChallenge;
        private bool secureDownload;

        private IxlerixFlash(int comPort)
        {
            this.comPort = comPort;
            this.slaChallenge = null;
            // The wrapper is created here and never replaced, so every later call and both event
            // subscriptions go through this one wrapper.
            this.bromWrapper = new BromWrapper(this.ComPort);

            // Brom events are forwarded to this class's own Progress and SlaInfo events, so
            // callers never subscribe to the wrapper directly.
            this.bromWrapper.BromProgress += this.BromProgress;
            this.bromWrapper.BromSlaInfo += this.BromSlaInfo;

            GetDllDirectory();
            // An empty SecureDaPath means no path was given by the user. Initialize then picks a
            // path from the type designator or the default file name.
            SecureDaPath = string.Empty;
        }

        /// <summary>
        /// Progress event. This event is raised everytime progress update is happen
        /// </summary>
        public event EventHandler<IxlerixFlashProgressEventArgs> Progress;

        /// <summary>
        /// Brom SLA info event
        /// </summary>
        public event EventHandler<IxlerixFlashSlaChallengeEventArgs> SlaInfo;

        // support current version 5.1635.00.00_eMP
        private const string SecureDaVersion = "v5.1635.00.00_eMP";
        /// <summary>
        /// The file name has to stay in step with SecureDaVersion, because the default path uses
        /// this name while the autodetect search matches on the version string.
        /// </summary>
        private const string SecureDaFileName = "DA1_RM944_RM945_RM1124_v5.1635.00.00_eMP.bin";
        private const string AllInOneDaVersion = "v5.1635.00.00_eMP";
        private const string AllInOneDaFileName = "MTK_AllInOne_DA_v5.1635.00.00_eMP.bin";

        /// <summary>
        /// Create new IxlerixFlash instance for the given com port.
        /// </summary>
        /// <param name="comPort">com port number to flash to</param>
        /// <returns>IxlerixFlash object</returns>
        public static IIxlerixFlash CreateInstance(int comPort)
        {
            return new IxlerixFlash(comPort);
        }

        /// <summary>
        /// Initialize IxlerixFlash library, creates necessary files needed for flashing.
        /// Also needed before call to uninitialize as it opens also loggind.
        /// </summary>
        /// <param name="secureDownload">Is secure download activated. Takes place
        /// if you DAA has been disabled.</param>
        /// <param name="typeDesignator">Handset type designator. Used to selected proper secure da version.</param>
        public void Initialize(bool secureDownload = false, string typeDesignator = null)
        {
            // Only BromException is wrapped as FlashException here. A missing DA file surfaces as
            // FileNotFoundException, and any exception from GetSecureDaPath passes through
            // unwrapped.
            try
            {
                PrintFileVersionInfo();
                // This is stored before the DA is chosen because Format reads it later to refuse a
                // full format during secure download.
                this.secureDownload = secureDownload;
                // The wrapper is initialized before any DA file is set, so SetDaFile is always
                // called on a wrapper that has been initialized.
                bromWrapper.Initialize();
                var path = GetDllDirectory();
                if (secureDownload)
                {
                    // A path set by the caller before Initialize takes priority over both
                    // autodetection and the default.
                    if (!string.IsNullOrEmpty(SecureDaPath))
                    {
                        Tracer<IxlerixFlash>.WriteInformation("Use user provided secure da path");
                    }
                    else if (!string.IsNullOrEmpty(typeDesignator))
                    {
                        // The designator is normalized so it can match file names. For example
                        // "rm-1124" becomes "RM1124", and "RM_945" becomes "RM945".
                        typeDesignator = typeDesignator.ToUpper();
                        typeDesignator = typeDesignator.Replace("-", string.Empty);
                        typeDesignator = typeDesignator.Replace("_", string.Empty);

                        Tracer<IxlerixFlash>.WriteInformation(
                            string.Format("Use autodetected secure da path. Search for {0} and version {1} ", typeDesignator, SecureDaVersion));
                        // This throws FlashException when no file in the DLL directory contains
                        // both the designator and SecureDaVersion.
                        SecureDaPath = GetSecureDaPath(typeDesignator);
                    }
                    else
                    {
                        Tracer<IxlerixFlash>.WriteInformation("Use default secure da path");
                        // SecureDaPath is assigned here, so a later Initialize on this instance
                        // takes the user-provided branch and keeps this path.
                        SecureDaPath = path + "\\" + SecureDaFileName;
                    }

                    Tracer<IxlerixFlash>.WriteInformation("Secure DA will be used: " + SecureDaPath);
                    bromWrapper.SetDaFile(SecureDaPath);
                }
                else
                {
                    Tracer<IxlerixFlash>.WriteInformation("Normal DA will be used.");
                    // The all-in-one DA is always loaded from the assembly's own directory.
                    // SecureDaPath is ignored when secure download is off.
                    bromWrapper.SetDaFile(path + "\\" + AllInOneDaFileName);
                }
            }
            catch (BromException ex)
            {
                Tracer<IxlerixFlash>.WriteError("Failed to initialize IxlerixFlash. " + ex.Message);
                throw new FlashException("Failed to initialize IxlerixFlash.", ex);
            }
            catch (FileNotFoundException)
            {
                Tracer<IxlerixFlash>.WriteError("Download agent file is missing.");
                throw;
            }
        }

        /// <summary>
        /// Uninitialize IxlerixFlash library, closes needed files and IxlerixFlash can't be used
        /// before next call to initilize.
        /// </summary>
        public void UnInitialize()
        {
            try
            {
                // Failures are rethrown, so a caller cannot treat an uninitialize that throws as
                // having completed.
                bromWrapper.Uninitialize();
            }
            catch (BromException ex)
            {
                Tracer<IxlerixFlash>.WriteError("Failed to un-initialize IxlerixFlash. " + ex.Message);
                throw new FlashException("Failed to un-initialize IxlerixFlash.", ex);
            }
        }

        /// <summary>
        /// Define the scatter file to be used
        /// </summary>
        /// <param name="configFilePath">scatter file</param>
        /// <param name="loadRootCertFile">load root_cert file, true load, false does not load</param>
        public void SetConfigFile(string configFilePath, bool loadRootCertFile)
        {
            try
            {
                this.bromWrapper.SetConfigFile(configFilePath);
                // The root cert is loaded only after the scatter file has been set. The
                // InvalidOperationException handler below covers calls made in the wrong order.
                if (loadRootCertFile)
                {
                    this.bromWrapper.SetRootCertFile();
                }
            }
            catch (BromException ex)
            {
                Tracer<IxlerixFlash>.WriteError(ex, "Failed to set configuration file.");
                throw new FlashException("Failed to set configuration file.", ex);
            }
            catch (FileNotFoundException)
            {
                Tracer<IxlerixFlash>.WriteError("Failed to set configuration file.");
                throw;
            }
            catch (ArgumentNullException)
            {
                Tracer<IxlerixFlash>.WriteError("Failed to set configuration file.");
                throw;
            }
            catch (InvalidOperationException)
            {
                Tracer<IxlerixFlash>.WriteError("Failed to set configuration file or load rootcert file. Operation order is not correct.");
                throw;
            }
        }

        /// <summary>
        /// Define authentication file to be used
        /// </summary>
        /// <param name="authFilePath">authentication file</param>
        public void SetAuthFile(string authFilePath)
        {
            try
            {
                this.bromWrapper.SetAuthFile(authFilePath);
            }
            catch (BromException ex)
            {
                Tracer<IxlerixFlash>.WriteError(ex, "Failed to set authentication file.");
                throw new FlashException("Failed to set authentication file.", ex);
            }
            catch (FileNotFoundException)
            {
                Tracer<IxlerixFlash>.WriteError("Failed to set authentication file.");
                throw;
            }
            catch (ArgumentNullException)
            {
                Tracer<IxlerixFlash>.WriteError("Failed to set authentication file.");
                throw;
            }
        }

        /// <summary>
        /// Read hardware random number from device
        /// </summary>
        /// <returns>hardware random number</returns>
        public byte[] ReadHrId()
        {
            try
            {
                // The value is written to the trace log as a hex string before it is returned.
                var hrId = bromWrapper.ReadHrId();
                Tracer<IxlerixFlash>.WriteInformation("HrId from target boot rom: {0}", BitConverter.ToString(hrId));
                return hrId;
            }
            catch (BromException ex)
            {
                Tracer<IxlerixFlash>.WriteError(ex, "Failed to read hr id from device.");
                throw new FlashException("Failed to read hr id from device.", ex);
            }
            catch (BromWrongModeException ex)
            {
                Tracer<IxlerixFlash>.WriteError(ex, "Failed to read hr id from device. Device was not in correct mode.");
                throw new FlashWrongModeException("Failed to read hr id from device.", ex);
            }
        }

        /// <summary>
        /// Starts programming based on files available on binary data selection
        /// </summary>
        public void Program()
        {
            try
            {
                bromWrapper.Program();
            }
            catch (BromException ex)
            {
                Tracer<IxlerixFlash>.WriteError(ex, "Failed to download files to device");
                throw new FlashException("Failed to download files to device", ex);
            }
            catch (BromWrongModeException ex)
            {
                Tracer<IxlerixFlash>.WriteError(ex, "Failed to download files to device. Device was in wrong mode.");
                throw new FlashWrongModeException("Failed to download files to device. Device was in wrong mode.", ex);
            }
            catch (InvalidOperationException)
            {
                Tracer<IxlerixFlash>.WriteError("Failed to download files to device.");
                throw;
            }
        }

        /// <summary>
        /// Set sla challenge number to be used to create response.
        /// </summary>
        /// <param name="slaChallenge">phone random number for challenge</param>
        public void SetSlaChallenge(byte[] slaChallenge)
        {
            // Passing null fails here with NullReferenceException, not ArgumentException. An empty
            // array is rejected so BromSlaInfo always forwards a non-empty challenge.
            if (slaChallenge.Length == 0)
            {
                Tracer<IxlerixFlash>.WriteError("Provided parameter slaChallenge is not set.");
                throw new ArgumentException("Provided array is empty", "slaChallenge");
            }

            // The array reference is kept as it is, not copied, so changes the caller makes later
            // will affect what is sent on the next SLA request.
            this.slaChallenge = slaChallenge;
        }

        /// <summary>
        /// Blow efuses
        /// </summary>
        /// <param name="efusesToBlow">list of efuses to burn</param>
        public void BlowEfuses(List<EfuseName> efusesToBlow)
        {
            try
            {
                // Each public efuse is mapped one to one onto its brom equivalent. An enum value
                // with no case is dropped without any error.
                var bromEfuses = new List<BromEfuseName>();

                foreach (var efuse in efusesToBlow)
                {
                    // Duplicates in the input are passed through as they are. An empty input list
                    // still calls BlowEFuses, with an empty collection.
                    switch (efuse)
                    {
                        case EfuseName.EnableDaa:
                            {
                                bromEfuses.Add(BromEfuseName.EnableDaa);
                                break;
                            }

                        case EfuseName.EnableRootCert:
                            {
                                bromEfuses.Add(BromEfuseName.EnableRootCert);
                                break;
                            }

                        case EfuseName.EnableSbc:
                            {
                                bromEfuses.Add(BromEfuseName.EnableSbc);
                                break;
                            }

                        case EfuseName.EnableSla:
                            {
                                bromEfuses.Add(BromEfuseName.EnableSla);
                                break;
                            }

                        case EfuseName.SwControlJtag:
                            {
                                bromEfuses.Add(BromEfuseName.SwControlJtag);
                                break;
                            }
                    }
                }

                var efusesToBlowReadOnly = new ReadOnlyCollection<BromEfuseName>(bromEfuses);
                bromWrapper.BlowEFuses(efusesToBlowReadOnly);
            }
            catch (BromWrongModeException ex)
            {
                Tracer<IxlerixFlash>.WriteError("Efuse blowing failed. Device was in wrong mode.");
                throw new FlashWrongModeException("Device was in wrong mode.", ex);
            }
            catch (BromException ex)
            {
                Tracer<IxlerixFlash>.WriteError("EFuse blowing failed.");
                throw new FlashException("EFuse blowing failed.", ex);
            }
        }

        /// <summary>
        /// Set current device running mode
        /// </summary>
        /// <param name="mode">boot rom or flash mode</param>
        public void SetDeviceMode(IxlerixFlashDeviceMode mode)
        {
            try
            {
                // A mode value with no case does nothing and does not throw.
                switch (mode)
                {
                    case IxlerixFlashDeviceMode.DeviceModeBootRom:
                        {
                            bromWrapper.ConnectTotBootRomMode();
                            break;
                        }

                    case IxlerixFlashDeviceMode.DeviceModeFlash:
                        {
                            bromWrapper.ConnectToFlashMode();
                            break;
                        }
                }
            }
            catch (BromException ex)
            {
                Tracer<IxlerixFlash>.WriteError("Setting device mode failed");
                throw new FlashException("Setting device mode failed", ex);
            }
        }

        /// <summary>
        /// Restart device disconnects from USB and restarts the device
        /// </summary>
        public void RestartDevice(IxlerixFlashRestartToMode mode = IxlerixFlashRestartToMode.Default)
        {
            BromRestartToMode restartMode;
            // Any value other than Normal or Local, including values not defined in the enum,
            // falls back to Default.
            switch (mode)
            {
                case IxlerixFlashRestartToMode.Normal:
                    restartMode = BromRestartToMode.Normal;
                    break;
                case IxlerixFlashRestartToMode.Local:
                    restartMode = BromRestartToMode.Local;
                    break;
                default:
                    restartMode = BromRestartToMode.Default;
                    break;
            }

            try
            {
                bromWrapper.RestartDevice(restartMode);
            }
            catch (BromWrongModeException ex)
            {
                // Only wrong-mode failures are wrapped here. Any other exception from the wrapper
                // passes through unchanged.
                throw new FlashWrongModeException("Restarting device failed.", ex);
            }
        }

        /// <summary>
        /// Format device
        /// </summary>
        /// <param name="formatAction">format action selection</param>
        /// <param name="formatMode">format mode selection</param>
        public void Format(IxlerixFlashFormat formatAction, IxlerixFlashFormatMode formatMode = IxlerixFlashFormatMode.Fast)
        {
            // UserData is the starting value, so a format action not covered below erases user
            // data only.
            BromFormat format = BromFormat.UserData;
            if (formatAction.Equals(IxlerixFlashFormat.UserData))
            {
                format = BromFormat.UserData;
            }
            else if (formatAction.Equals(IxlerixFlashFormat.Full))
            {
                // This check runs before any device call, so a full format in secure download
                // fails without touching the device.
                if (secureDownload)
                {
                    throw new NotSupportedException("This operation is not allowed in secure download.");
                }

                format = BromFormat.Full;
            }

            try
            {
                bromWrapper.FormatDevice(format, formatMode);
            }
            catch (BromException ex)
            {
                throw new FlashException("Formatting failed.", ex);
            }
        }

        /// <summary>
        /// Select files for download. Provide file path for binary to be downloaded to device.
        /// </summary>
        /// <param name="filesForDownload">list of files for download</param>
        public void SelectFilesForDownload(List<string> filesForDownload)
        {
            try
            {
                // A null list throws ArgumentNullException here. That is a subclass of
                // ArgumentException, so the handler below reports it as an empty list.
                ReadOnlyCollection<string> filesList = new ReadOnlyCollection<string>(filesForDownload);
                bromWrapper.SelectFilesForDownload(filesList);
            }
            catch (BromException ex)
            {
                throw new FlashException("Erasing user data failed.", ex);
            }
            catch (ArgumentException ex)
            {
                // Any ArgumentException from the wrapper is reported as an empty list, with the
                // original kept as the inner exception.
                throw new ArgumentException("Provided list of files is empty.", "filesForDownload", ex);
            }
        }

        /// <summary>
        /// Readback device data from flash memory
        /// </summary>
        /// <param name="filePath">target file path</param>
        /// <param name="startAddress">read start address</param>
        /// <param name="length">number of bytes to be read</param>
        public void ReadbackDevice(string filePath, uint startAddress, uint length)
        {
            try
            {
                bromWrapper.FlashReadback(filePath, startAddress, length);
            }
            catch (BromException ex)
            {
                throw new FlashException("Reading back data form device failed", ex);
            }
            catch (ArgumentException ex)
            {
                // Every ArgumentException from the readback, including one about the address or
                // length, is reported against filePath.
                throw new ArgumentException("Provided file path is wrong", "filePath", ex);
            }
        }

        /// <summary>
        /// Gets flash size
        /// </summary>
        public uint GetFlashSize()
        {
            try
            {
                return bromWrapper.GetFlashSize();
            }
            catch (BromException ex)
            {
                throw new FlashException("Reading back data form device failed", ex);
            }
            catch (BromWrongModeException ex)
            {
                Tracer<IxlerixFlash>.WriteError(ex, "Failed to get flash size. Device was not in correct mode.");
                throw new FlashWrongModeException("Failed to get flash size", ex);
            }
        }

        /// <summary>
        /// Brom progress event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">brom progress event args</param>
        protected void BromProgress(object sender, BromProgressEventArgs e)
        {
            IxlerixFlashProgressEventArgs args = new IxlerixFlashProgressEventArgs(e.StatusText, e.HavePercentage, e.ProgressPercentage);
            OnProgress(args);
        }

        protected void BromSlaInfo(object sender, BromSlaChallengeEventArgs e)
        {
            // Subscribers get the device's random number first, and are expected to call
            // SetSlaChallenge during this event, before the stored challenge is sent below.
            var args = new IxlerixFlashSlaChallengeEventArgs(e.RandomNumberForchallenge);
            OnSlaInfo(args);

            try
            {
                // If no handler set a challenge, the stored value is null, or left over from an
                // earlier session. Null leads to the ArgumentNullException handled below.
                bromWrapper.SetSlaChallenge(this.slaChallenge);
            }
            catch (ArgumentNullException)
            {
                Tracer<IxlerixFlash>.WriteError("Failed to set challenge to brom");
                throw;
            }
        }

        /// <summary>
        /// Sla Info Handler
        /// </summary>
        /// <param name="e">Args</param>
        protected virtual void OnSlaInfo(IxlerixFlashSlaChallengeEventArgs e)
        {
            // Copying the delegate to a local first avoids a race where the last subscriber
            // unsubscribes between the null check and the call.
            var handler = SlaInfo;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Override this for progress event
        /// </summary>
        /// <param name="e">progress event</param>
        protected virtual void OnProgress(IxlerixFlashProgressEventArgs e)
        {
            var handler = Progress;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Gets com port number
        /// </summary>
        public int ComPort
        {
            get
            {
                return comPort;
            }
        }

        /// <summary>
        /// brom.dll property for tool logging enablation.
        /// </summary>
        public bool BromDllLoggingEnabled
        {
            get
            {
                return bromWrapper.BromDllLoggingEnabled;
            }

            set
            {
                bromWrapper.BromDllLoggingEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets brom.dll property for specifiyng tool logging directory
        /// </summary>
        public string BromDllLoggingPath
        {
            get
            {
                return bromWrapper.BromDllLoggingPath;
            }

            set
            {
                bromWrapper.BromDllLoggingPath = value;
            }
        }

        /// <summary>
        /// brom.dll property for specifying tool logging file name
        /// </summary>
        public string BromDllLoggingFileName
        {
            get
            {
                return bromWrapper.BromDllLoggingFileName;
            }

            set
            {
                bromWrapper.BromDllLoggingFileName = value;
            }
        }

        /// <summary>
        /// Brom.dll property to connect to phone without battery. Preferable
        /// to use with current value 1. False by default.
        /// </summary>
        public bool ConnectWithoutBattery
        {
            get
            {
                return bromWrapper.ConnectWithoutBattery;
            }

            set
            {
                bromWrapper.ConnectWithoutBattery = value;
            }
        }

        /// <summary>
        /// Gets or sets secure DA path for flashing.
        /// </summary>
        public string SecureDaPath { get; set; }

        /// <summary>
        /// Gets dll directory
        /// </summary>
        /// <returns>Directory where dlls are</returns>
        private static string GetDllDirectory()
        {
            // CodeBase gives a URI, and unescaping its path handles directories whose names
            // contain spaces or other escaped characters.
            string codeBase = Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            string assemblyPath = Uri.UnescapeDataString(uri.Path);
            return Path.GetDirectoryName(assemblyPath);
        }

        /// <summary>
        /// Gets proper da file depending on type designator
        /// </summary>
        /// <param name="typeDesignator">handset type designator to search for</param>
        /// <returns>path of the matching secure da file</returns>
        private static string GetSecureDaPath(string typeDesignator)
        {
            var path = GetDllDirectory();

            // Only the DLL directory itself is searched, with no subfolders.
            var files = Directory.GetFiles(path);
            var matchingFiles =
                from file in files
                let fileName = Path.GetFileName(file)
                where fileName != null && fileName.Contains(typeDesignator) && fileName.Contains(IxlerixFlash.SecureDaVersion)
                select file;

            // The first match in the order Directory.GetFiles returns is used, and that order is
            // not guaranteed. Two matching files make the choice unpredictable.
            foreach (var f in matchingFiles)
            {
                return f;
            }

            throw new FlashException(string.Format("Proper DA file was not found for type designator {0}", typeDesignator));
        }

        /// <summary>
        /// Prints the current version information of brom.dll
        /// </summary>
        private static void PrintFileVersionInfo()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            // FileVersion is read from the assembly file on disk, so an assembly with no Location
            // cannot report a version here.
            string ixlerixFlashVersion = FileVersionInfo.GetVersionInfo(myAssembly.Location).FileVersion;
            Tracer<IxlerixFlash>.WriteInformation("Currently using {0} with version {1} that supports brom.dll version for production {2} and for care {3}", myAssembly.GetName().Name, ixlerixFlashVersion, AllInOneDaVersion, SecureDaVersion);
        }
    }
}
