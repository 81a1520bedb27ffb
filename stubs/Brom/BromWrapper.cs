// Stand-in for the chip vendor's boot-ROM flashing library (Ixlerix.Flash.Brom: the wrapper over its
// native DLL) and for the phone's boot ROM behind it. It works on the stand-in phone (Stubs.StubPhone):
// the boot-ROM mode (<bromMode>: bootRom when absent, flash while a download agent runs, anything
// else is out of reach), the SLA demand (<sla>, or a blown EnableSla efuse), the hardware id
// (<hardwareId>, hex), the flash size (<flashSize>, bytes) and the blown efuses (<efuses>) come from
// its description; written images go to the phone's flash model. A scatter file is read as
// "key: value" lines: each partition_name starts a partition, with file_name, linear_start_addr and
// partition_size (0x hex or decimal). Compiled into Ixlerix.Flash, since it takes part 005's enum.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Stubs;

namespace Ixlerix.Flash.Brom
{
    public enum BromEfuseName
    {
        EnableSbc,
        EnableDaa,
        EnableSla,
        EnableRootCert,
        SwControlJtag
    }

    public enum BromFormat
    {
        UserData,
        Full
    }

    public enum BromRestartToMode
    {
        Default,
        Local,
        Normal
    }

    [Serializable]
    public class BromException : Exception
    {
        public BromException(string message)
            : base(message)
        {
        }
    }

    /// <summary>Not derived from BromException: the callers catch the two apart.</summary>
    [Serializable]
    public class BromWrongModeException : Exception
    {
        public BromWrongModeException(string message)
            : base(message)
        {
        }
    }

    public class BromProgressEventArgs : EventArgs
    {
        public BromProgressEventArgs(string statusText, bool havePercentage, byte progressPercentage)
        {
            this.StatusText = statusText;
            this.HavePercentage = havePercentage;
            this.ProgressPercentage = progressPercentage;
        }

        public string StatusText { get; private set; }

        public bool HavePercentage { get; private set; }

        public byte ProgressPercentage { get; private set; }
    }

    public class BromSlaChallengeEventArgs : EventArgs
    {
        public BromSlaChallengeEventArgs(byte[] randomNumberForchallenge)
        {
            this.RandomNumberForchallenge = randomNumberForchallenge;
        }

        public byte[] RandomNumberForchallenge { get; private set; }
    }

    public class BromWrapper
    {
        private const string BootRom = "bootRom";
        private const string DaRunning = "flash";
        private const int Chunk = 64 * 1024;

        private readonly int comPort;
        private readonly List<Partition> partitions = new List<Partition>();
        private bool initialized;
        private string daFile;
        private string configFile;
        private string authFile;
        private List<(string File, Partition Partition)> selected;
        private byte[] slaResponse;

        public BromWrapper(int comPort)
        {
            this.comPort = comPort;
        }

        public event EventHandler<BromProgressEventArgs> BromProgress;

        public event EventHandler<BromSlaChallengeEventArgs> BromSlaInfo;

        public bool BromDllLoggingEnabled { get; set; }

        public string BromDllLoggingPath { get; set; }

        public string BromDllLoggingFileName { get; set; }

        public bool ConnectWithoutBattery { get; set; }

        public void Initialize()
        {
            this.initialized = true;
        }

        public void Uninitialize()
        {
            this.initialized = false;
            this.daFile = this.configFile = this.authFile = null;
            this.partitions.Clear();
            this.selected = null;
            this.slaResponse = null;
        }

        public void SetDaFile(string daFilePath)
        {
            this.daFile = ExistingFile(daFilePath, this.RequireInitialized);
        }

        public void SetConfigFile(string configFilePath)
        {
            string file = ExistingFile(configFilePath, this.RequireDa);
            var list = new List<Partition>();
            Partition partition = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim().TrimStart('-').Trim();
                int colon = line.IndexOf(':');
                string key = colon < 0 ? null : line.Substring(0, colon).Trim();
                string value = colon < 0 ? null : line.Substring(colon + 1).Trim();
                if (key == "partition_name")
                {
                    list.Add(partition = new Partition { Name = value });
                }
                else if (partition != null && key == "file_name")
                {
                    partition.File = value;
                }
                else if (partition != null && key == "linear_start_addr")
                {
                    partition.Address = Number(value, file);
                }
                else if (partition != null && key == "partition_size")
                {
                    partition.Size = Number(value, file);
                }
            }

            if (list.Count == 0)
            {
                throw new BromException("The scatter file lists no partition: " + file);
            }

            this.partitions.Clear();
            this.partitions.AddRange(list);
            this.configFile = file;
            this.selected = null;
        }

        /// <summary>Loads the root_cert file that lies beside the scatter file.</summary>
        public void SetRootCertFile()
        {
            if (this.configFile == null)
            {
                throw new InvalidOperationException("The root_cert file is loaded after the scatter file.");
            }

            string directory = Path.GetDirectoryName(this.configFile);
            if (!Directory.GetFiles(directory).Any(f => Path.GetFileName(f).StartsWith("root_cert", StringComparison.OrdinalIgnoreCase)))
            {
                throw new FileNotFoundException("No root_cert file beside the scatter file.", Path.Combine(directory, "root_cert"));
            }
        }

        public void SetAuthFile(string authFilePath)
        {
            this.authFile = ExistingFile(authFilePath, this.RequireInitialized);
        }

        public void SelectFilesForDownload(ReadOnlyCollection<string> files)
        {
            if (files.Count == 0)
            {
                throw new ArgumentException("No file is selected.", "files");
            }

            this.RequireDa();
            if (this.configFile == null)
            {
                throw new InvalidOperationException("Files are selected after the scatter file is set.");
            }

            var list = new List<(string File, Partition Partition)>();
            foreach (string f in files)
            {
                string file = ExistingFile(f, null);
                Partition partition = this.partitions.FirstOrDefault(p => string.Equals(p.File, Path.GetFileName(file), StringComparison.OrdinalIgnoreCase));
                if (partition == null)
                {
                    throw new BromException("The scatter file has no partition for " + Path.GetFileName(file) + ".");
                }

                list.Add((file, partition));
            }

            this.selected = list;
        }

        public void SetSlaChallenge(byte[] response)
        {
            if (response == null)
            {
                throw new ArgumentNullException("response");
            }

            this.slaResponse = response;
        }

        public byte[] ReadHrId()
        {
            StubPhone phone = this.BootRomPhone();
            string hex = phone["hardwareId"];
            if (string.IsNullOrWhiteSpace(hex))
            {
                throw new BromException("The boot ROM gave no hardware id.");
            }

            hex = hex.Trim().Replace(" ", string.Empty).Replace("-", string.Empty);
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        public void BlowEFuses(ReadOnlyCollection<BromEfuseName> efuses)
        {
            StubPhone phone = this.BootRomPhone();
            phone["efuses"] = string.Join(",", Efuses(phone).Union(efuses.Select(e => e.ToString())));
            this.Report("Blow efuses", true, 100);
        }

        public void ConnectTotBootRomMode()
        {
            this.RequireInitialized();
            this.Phone(false)["bromMode"] = BootRom;
            this.Report("Set device to boot ROM mode", false, 0);
        }

        public void ConnectToFlashMode()
        {
            this.RequireDa();
            this.Connect(this.Phone(false));
        }

        public void Program()
        {
            this.RequireDa();
            if (this.configFile == null || this.selected == null)
            {
                throw new InvalidOperationException("Programming needs a scatter file and selected files.");
            }

            StubPhone phone = this.Phone(true);
            this.Connect(phone);
            long flashSize = phone.Long("flashSize");
            long total = this.selected.Sum(s => new FileInfo(s.File).Length);
            long done = 0;
            foreach (var s in this.selected)
            {
                byte[] data = File.ReadAllBytes(s.File);
                if ((s.Partition.Size > 0 && data.Length > s.Partition.Size) || (flashSize > 0 && s.Partition.Address + data.Length > flashSize))
                {
                    throw new BromException(Path.GetFileName(s.File) + " does not fit partition " + s.Partition.Name + ".");
                }

                int offset = 0;
                do
                {
                    int n = Math.Min(Chunk, data.Length - offset);
                    phone.WriteFlash(s.Partition.Address + offset, data.Skip(offset).Take(n).ToArray());
                    offset += n;
                    done += n;
                    this.Report("Download " + Path.GetFileName(s.File), true, (byte)(total == 0 ? 100 : done * 100 / total));
                }
                while (offset < data.Length);
            }
        }

        public void FormatDevice(BromFormat format, IxlerixFlashFormatMode formatMode)
        {
            this.RequireDa();
            StubPhone phone = this.Phone(false);
            Partition userData = this.partitions.FirstOrDefault(p => p.Name.Equals("USRDATA", StringComparison.OrdinalIgnoreCase) || p.Name.Equals("USERDATA", StringComparison.OrdinalIgnoreCase));
            if (format == BromFormat.UserData && (userData == null || userData.Size <= 0))
            {
                throw new BromException("The scatter file gives no user data partition with a size.");
            }

            this.Connect(phone);
            if (format == BromFormat.Full)
            {
                phone.EraseFlash();
            }
            else
            {
                phone.EraseFlash(userData.Address, userData.Size);
            }

            this.Report("Format " + format + " (" + formatMode + ")", true, 100);
        }

        public void FlashReadback(string filePath, uint startAddress, uint length)
        {
            if (string.IsNullOrEmpty(filePath) || !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(filePath))))
            {
                throw new ArgumentException("The readback file's folder does not exist.", "filePath");
            }

            this.RequireDa();
            StubPhone phone = this.Phone(false);
            long flashSize = phone.Long("flashSize");
            if (length == 0 || (flashSize > 0 && (long)startAddress + length > flashSize))
            {
                throw new ArgumentException("The range lies outside the flash.", "length");
            }

            this.Connect(phone);
            File.WriteAllBytes(filePath, phone.ReadFlash(startAddress, (int)length));
            this.Report("Readback", true, 100);
        }

        public uint GetFlashSize()
        {
            this.RequireDa();
            StubPhone phone = this.Phone(true);
            long size = phone.Long("flashSize");
            if (size <= 0)
            {
                throw new BromException("The download agent found no flash.");
            }

            this.Connect(phone);
            return checked((uint)size);
        }

        public void RestartDevice(BromRestartToMode mode)
        {
            this.RequireInitialized();
            this.Phone(true)["bromMode"] = mode == BromRestartToMode.Local ? "local" : "normal";
            this.Report("Restart device", false, 0);
        }

        private static string ExistingFile(string path, Action requireOrder)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            requireOrder?.Invoke();
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("File not found: " + path, path);
            }

            return path;
        }

        private static long Number(string value, string file)
        {
            bool hex = value.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
            if (!long.TryParse(hex ? value.Substring(2) : value, hex ? NumberStyles.HexNumber : NumberStyles.Integer, CultureInfo.InvariantCulture, out long number))
            {
                throw new BromException("Bad number " + value + " in scatter file " + file);
            }

            return number;
        }

        private static IEnumerable<string> Efuses(StubPhone phone)
        {
            return (phone["efuses"] ?? string.Empty).Split(',').Select(e => e.Trim()).Where(e => e.Length > 0);
        }

        private void RequireInitialized()
        {
            if (!this.initialized)
            {
                throw new InvalidOperationException("The library is not initialized.");
            }
        }

        private void RequireDa()
        {
            this.RequireInitialized();
            if (this.daFile == null)
            {
                throw new InvalidOperationException("No download agent file is set.");
            }
        }

        /// <summary>The phone on the port, in its boot ROM or running the download agent.</summary>
        private StubPhone Phone(bool wrongMode)
        {
            StubPhone phone = StubPhone.Current;
            if (phone == null)
            {
                throw new BromException("No phone answers on COM" + this.comPort + ".");
            }

            string mode = phone["bromMode"] ?? BootRom;
            if (mode != BootRom && mode != DaRunning)
            {
                string text = "The phone is in " + mode + " mode, out of the boot ROM's reach.";
                throw wrongMode ? (Exception)new BromWrongModeException(text) : new BromException(text);
            }

            return phone;
        }

        private StubPhone BootRomPhone()
        {
            this.RequireInitialized();
            StubPhone phone = this.Phone(true);
            if ((phone["bromMode"] ?? BootRom) != BootRom)
            {
                throw new BromWrongModeException("The phone runs the download agent, not its boot ROM.");
            }

            return phone;
        }

        /// <summary>Authenticates with the boot ROM (DAA, SLA) and starts the download agent on it.</summary>
        private void Connect(StubPhone phone)
        {
            if ((phone["bromMode"] ?? BootRom) != BootRom)
            {
                return;
            }

            List<string> efuses = Efuses(phone).ToList();
            if (efuses.Contains(BromEfuseName.EnableDaa.ToString()) && this.authFile == null)
            {
                throw new BromException("Download agent authentication is on and no auth file is set.");
            }

            if (phone.Flag("sla") || efuses.Contains(BromEfuseName.EnableSla.ToString()))
            {
                byte[] random = new byte[16];
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(random);
                }

                this.slaResponse = null;
                this.BromSlaInfo?.Invoke(this, new BromSlaChallengeEventArgs(random));
                if (this.slaResponse == null || this.slaResponse.Length == 0)
                {
                    throw new BromException("SLA failed: the challenge was not answered.");
                }
            }

            this.Report("Load DA " + Path.GetFileName(this.daFile), false, 0);
            phone["bromMode"] = DaRunning;
        }

        private void Report(string text, bool havePercentage, byte percentage)
        {
            this.BromProgress?.Invoke(this, new BromProgressEventArgs(text, havePercentage, percentage));
        }

        private sealed class Partition
        {
            public string Name;
            public string File;
            public long Address;
            public long Size;
        }
    }
}
