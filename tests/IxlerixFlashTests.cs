/*
 * Tests IxlerixFlash against a phone attached from XML with a flash size of 65536 bytes. The tests
 * use a scatter file that describes two partitions of 0x1000 bytes each, and files written into a
 * per-instance temporary folder. Ready attaches the phone with optional extra elements, creates
 * and initializes an instance, then sets the scatter file, the auth file and the download list, in
 * that order, before the tests call Program. The tests cover secure DA selection, progress,
 * readback, the SLA challenge, device modes, formatting and out-of-order calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixlerix.Flash;
using Xunit;

namespace Tests
{
    public class IxlerixFlashTests : IDisposable
    {
        /// <summary>
        /// {0} is filled with extra phone elements through string.Format.
        /// </summary>
        private const string Phone = "<phone><typeDesignator>RM-945</typeDesignator><hardwareId>0A1B2C3D</hardwareId><flashSize>65536</flashSize>{0}</phone>";
        /// <summary>
        /// PRELOADER starts at 0x0 and USRDATA at 0x1000, each 0x1000 (4096) bytes long. The
        /// 3000-byte preloader fits in the first partition, and the 4-byte userdata lands at
        /// 0x1000.
        /// </summary>
        private const string Scatter =
            "- partition_index: SYS0\n  partition_name: PRELOADER\n  file_name: preloader.bin\n  linear_start_addr: 0x0\n  partition_size: 0x1000\n" +
            "- partition_index: SYS1\n  partition_name: USRDATA\n  file_name: userdata.img\n  linear_start_addr: 0x1000\n  partition_size: 0x1000\n";

        private readonly string dir = Path.Combine(Path.GetTempPath(), "flash-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The bytes count 0 to 255 and then wrap around, so a readback that is shifted or
        /// reordered does not match.
        /// </summary>
        private readonly byte[] preloader = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();

        public IxlerixFlashTests()
        {
            Directory.CreateDirectory(this.dir);
            File.WriteAllText(this.PathOf("scatter.txt"), Scatter);
            File.WriteAllText(this.PathOf("auth.auth"), "auth");
            File.WriteAllBytes(this.PathOf("preloader.bin"), this.preloader);
            File.WriteAllBytes(this.PathOf("userdata.img"), new byte[] { 1, 2, 3, 4 });
        }

        public void Dispose()
        {
            PhoneFile.Detach();
            Directory.Delete(this.dir, true);
        }

        [Fact]
        public void SecureInitializeWithoutTypeDesignatorUsesTheDefaultDa()
        {
            IIxlerixFlash flash = IxlerixFlash.CreateInstance(3);
            // No phone is attached and no type designator is given, so Initialize falls back to a
            // default DA file.
            flash.Initialize(true);
            Assert.Equal("DA1_RM944_RM945_RM1124_v5.1635.00.00_eMP.bin", Path.GetFileName(flash.SecureDaPath));
        }

        [Fact]
        public void SecureInitializeFindsTheDaOfTheTypeDesignator()
        {
            IIxlerixFlash flash = IxlerixFlash.CreateInstance(3);
            // The lowercase "rm_1124" matches a file whose name contains RM1124. A designator with
            // no DA, RM-1000, throws FlashException.
            flash.Initialize(true, "rm_1124");
            Assert.Contains("RM1124", Path.GetFileName(flash.SecureDaPath));
            Assert.Throws<FlashException>(() => IxlerixFlash.CreateInstance(3).Initialize(true, "RM-1000"));
        }

        [Fact]
        public void ProgramReportsProgressTo100()
        {
            IIxlerixFlash flash = this.Ready(string.Empty);
            var percentages = new List<byte>();
            // Only events that carry a percentage are recorded.
            flash.Progress += (s, e) => { if (e.HavePercentage) { percentages.Add(e.ProgressPercentage); } };
            flash.Program();
            Assert.Equal(100, percentages.Last());
        }

        [Fact]
        public void ReadbackReturnsTheProgrammedBytes()
        {
            IIxlerixFlash flash = this.Ready(string.Empty);
            flash.Program();
            // Reads 3000 bytes from address 0, where the preloader was programmed.
            flash.ReadbackDevice(this.PathOf("back.bin"), 0, 3000);
            Assert.Equal(this.preloader, File.ReadAllBytes(this.PathOf("back.bin")));
        }

        [Fact]
        public void AnsweredSlaChallengePrograms()
        {
            IIxlerixFlash flash = this.Ready("<sla>1</sla>");
            byte[] challenge = null;
            // The handler answers from inside SlaInfo by passing the received challenge straight
            // back, and records it.
            flash.SlaInfo += (s, e) => flash.SetSlaChallenge(challenge = e.RandomNumberForChallenge);
            flash.Program();
            Assert.NotNull(challenge);
            flash.ReadbackDevice(this.PathOf("back.bin"), 0, 3000);
            Assert.Equal(this.preloader, File.ReadAllBytes(this.PathOf("back.bin")));
        }

        [Fact]
        public void UnansweredSlaChallengeFails()
        {
            IIxlerixFlash flash = this.Ready("<sla>1</sla>");
            // No SlaInfo handler answers, so the challenge is never set and Program throws
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => flash.Program());
        }

        [Fact]
        public void PhoneInWrongModeGivesFlashWrongModeException()
        {
            // The normal bromMode leaves the phone outside the mode that Program requires.
            IIxlerixFlash flash = this.Ready("<bromMode>normal</bromMode>");
            Assert.Throws<FlashWrongModeException>(() => flash.Program());
        }

        [Fact]
        public void MissingScatterFileThrowsFileNotFound()
        {
            IIxlerixFlash flash = IxlerixFlash.CreateInstance(3);
            flash.Initialize();
            // Only the scatter path is wrong here, and no phone is attached.
            Assert.Throws<FileNotFoundException>(() => flash.SetConfigFile(this.PathOf("none.txt"), false));
        }

        [Fact]
        public void ProgramBeforeFilesAreSelectedIsOutOfOrder()
        {
            PhoneFile.Attach(string.Format(Phone, string.Empty));
            IIxlerixFlash flash = IxlerixFlash.CreateInstance(3);
            flash.Initialize();
            // No auth file or download list has been set, so Program refuses with
            // InvalidOperationException.
            flash.SetConfigFile(this.PathOf("scatter.txt"), false);
            Assert.Throws<InvalidOperationException>(() => flash.Program());
        }

        [Fact]
        public void FlashSizeAndHardwareIdComeFromThePhone()
        {
            IIxlerixFlash flash = this.Ready(string.Empty);
            // The hardwareId text "0A1B2C3D" comes back as four bytes.
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0x2C, 0x3D }, flash.ReadHrId());
            Assert.Equal(65536u, flash.GetFlashSize());
        }

        [Fact]
        public void BlownSlaEfuseDemandsTheChallenge()
        {
            IIxlerixFlash flash = this.Ready(string.Empty);
            // Blowing EnableSla makes Program demand the challenge afterwards, just as the sla
            // element does.
            flash.BlowEfuses(new List<EfuseName> { EfuseName.EnableSla });
            Assert.Throws<ArgumentNullException>(() => flash.Program());
        }

        [Fact]
        public void UserDataFormatErasesOnlyTheUserDataPartition()
        {
            IIxlerixFlash flash = this.Ready(string.Empty);
            // Replaces the preloader-only list set by Ready with both files.
            flash.SelectFilesForDownload(new List<string> { this.PathOf("preloader.bin"), this.PathOf("userdata.img") });
            flash.Program();
            flash.Format(IxlerixFlashFormat.UserData);
            // Reads 0x1004 = 4100 bytes: the whole preloader partition plus the four userdata
            // bytes at 0x1000.
            flash.ReadbackDevice(this.PathOf("back.bin"), 0, 0x1004);
            byte[] back = File.ReadAllBytes(this.PathOf("back.bin"));
            Assert.Equal(this.preloader, back.Take(3000));
            // The preloader is intact, and every byte from 0x1000 onward reads 0xFF after the
            // erase.
            Assert.All(back.Skip(0x1000), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void FullFormatIsRefusedInSecureDownload()
        {
            PhoneFile.Attach(string.Format(Phone, string.Empty));
            IIxlerixFlash flash = IxlerixFlash.CreateInstance(3);
            flash.Initialize(true);
            // A secure Initialize with no scatter file set still refuses a full format, with
            // NotSupportedException.
            Assert.Throws<NotSupportedException>(() => flash.Format(IxlerixFlashFormat.Full));
        }

        [Fact]
        public void BootRomModeIsNeededForTheHardwareId()
        {
            IIxlerixFlash flash = this.Ready(string.Empty);
            // In flash mode ReadHrId fails. Switching back to boot ROM mode makes it return four
            // bytes again.
            flash.SetDeviceMode(IxlerixFlashDeviceMode.DeviceModeFlash);
            Assert.Throws<FlashWrongModeException>(() => flash.ReadHrId());
            flash.SetDeviceMode(IxlerixFlashDeviceMode.DeviceModeBootRom);
            Assert.Equal(4, flash.ReadHrId().Length);
        }

        [Fact]
        public void RestartedPhoneLeavesTheBootRom()
        {
            IIxlerixFlash flash = this.Ready(string.Empty);
            // GetFlashSize works in Ready's boot ROM state, but fails with the wrong-mode error
            // after a restart into normal mode.
            flash.RestartDevice(IxlerixFlashRestartToMode.Normal);
            Assert.Throws<FlashWrongModeException>(() => flash.GetFlashSize());
        }

        private IIxlerixFlash Ready(string phoneExtra)
        {
            PhoneFile.Attach(string.Format(Phone, phoneExtra));
            IIxlerixFlash flash = IxlerixFlash.CreateInstance(3);
            flash.Initialize();
            flash.SetConfigFile(this.PathOf("scatter.txt"), false);
            flash.SetAuthFile(this.PathOf("auth.auth"));
            flash.SelectFilesForDownload(new List<string> { this.PathOf("preloader.bin") });
            return flash;
        }

        private string PathOf(string name)
        {
            return Path.Combine(this.dir, name);
        }
    }
}
