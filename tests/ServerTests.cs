/*
 * Runs the engine's server jobs against a local folder tree made for each test instance. The
 * constructor builds the open and closed server folders plus a usergroups.cfg, then moves the
 * current directory and XDG_DATA_HOME into that tree. Dispose stops any engine, restores the
 * settings and environment, and deletes the tree. Most tests lay out files with Put, call Start to
 * build and start a CastorEngine, then drive one manager. Downloads and report sending finish
 * asynchronously, so Download waits on an event and WaitFor polls the file system.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.Exceptions;
using ElmeNia.Connectivity.Castor.FiReReport.DataProvider;
using ElmeNia.Connectivity.Castor.FireServer;
using ElmeNia.Connectivity.Castor.Proxy;
using ElmeNia.Connectivity.Castor.TplConfiguration;
using Nokia.CareSuite.Applications;
using Nokia.CareSuite.DataPackages.DownloadManager;
using Nokia.CareSuite.FiRe;
using Nokia.CareSuite.Net.SelectedProxy;
using Nokia.Enterprise.Repository;
using Nokia.Enterprise.Repository.Firmware;
using Xunit;
using Settings = ElmeNia.Settings.Properties.Settings;

namespace Tests
{
    /// <summary>
    /// Part 002's server jobs through a started engine, on a stand-in server folder of the test's own:
    /// configuration 0 ("Open") needs no credential, configuration 1 ("Closed") needs one of its users.txt.
    /// </summary>
    public class ServerTests : IDisposable
    {
        /// <summary>
        /// Each instance gets its own folder name from a Guid, so files from other runs or tests do
        /// not collide.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "servertests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// These values are captured when the fields initialize, before the constructor body
        /// changes any of them, so Dispose can put them back.
        /// </summary>
        private readonly string previousDirectory = Environment.CurrentDirectory;
        private readonly string previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly string previousKeyFile = Settings.Default.ServerPublicKeyFile;
        /// <summary>
        /// Set by Start. It stays null when a test never starts an engine, which is why Dispose
        /// checks it before calling Stop.
        /// </summary>
        private CastorEngine engine;

        public ServerTests()
        {
            Directory.CreateDirectory(Path.Combine(work, "open"));
            Directory.CreateDirectory(Path.Combine(work, "closed"));
            // The closed server's only user, ann with password pass1, written as one name:password
            // pair per line.
            File.WriteAllText(Path.Combine(work, "closed", "users.txt"), "ann:pass1\n");
            // The Open section uses the relative name open, while Closed uses an absolute path and
            // turns authentication on. Their order gives them indexes 0 and 1.
            File.WriteAllText(Path.Combine(work, "usergroups.cfg"),
                "; test servers\n[Open]\nrepositoryUrl = open\n\n[Closed]\nrepositoryUrl = " + Path.Combine(work, "closed") + "\nauthenticationRequired = yes\n");
            // From here on, relative paths resolve inside work, so the relative repositoryUrl open
            // refers to work/open.
            Environment.CurrentDirectory = work;
            // Points the per-user data location inside work, so anything written under it is
            // removed with the tree.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(work, "data"));
        }

        private string Open
        {
            get { return Path.Combine(work, "open"); }
        }

        public void Dispose()
        {
            // A test that stops and restarts the engine leaves only the last engine in the field,
            // and that is the one stopped here.
            if (engine != null)
            {
                engine.Stop();
            }

            // Tests change the saved configuration index and the key file, both of which are
            // process-wide. Resetting them puts the next test back on index 0 with the previous
            // key.
            Settings.Default.SelectedFireServerConfiguration = 0;
            Settings.Default.ServerPublicKeyFile = previousKeyFile;
            Environment.CurrentDirectory = previousDirectory;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousDataHome);
            // Deletes everything the test wrote, recursively, after the current directory has
            // already left work.
            Directory.Delete(work, true);
        }

        private CastorEngine Start()
        {
            engine = new CastorEngine();
            engine.Start();
            return engine;
        }

        /// <summary>
        /// Creates the folder chain and writes size pseudo-random bytes seeded by size, then
        /// returns the full path. Because the seed is the size, two calls with size 10 write
        /// identical bytes.
        /// </summary>
        private static string Put(string folder, string name, int size)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            var bytes = new byte[size];
            new Random(size).NextBytes(bytes);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Polls up to 100 times with 50 ms sleeps, about 5 seconds in all. It then checks once
            // more, so a condition that is never met fails the test.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(50);
            }

            Assert.True(condition());
        }

        private static int Count(string folder)
        {
            // A missing folder counts as 0 files, so a wait can begin before the engine creates
            // the folder. Subfolders are not counted.
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
        }

        [Fact]
        public void ServerChannel_TheSavedIndexChoosesTheConfiguration()
        {
            // Index 1 is saved before the engine starts, so the configurator is expected to select
            // Closed when it starts.
            Settings.Default.SelectedFireServerConfiguration = 1;

            FireConfigurator fire = Start().FireConfigurator;

            Assert.Equal(new[] { "Open", "Closed" }, fire.ServerConfigurations.Select(c => c.Name));
            Assert.Same(fire.ServerConfigurations[1], fire.CurrentServerConfiguration);
            Assert.True(fire.CurrentServerConfiguration.AuthenticationRequired);
        }

        [Fact]
        public void ProxyChange_IsReappliedToTheChannelWithItsCredential()
        {
            // The configurator is built by hand over its own managers, without an engine, so the
            // test can read the FiReManager configuration directly.
            var fireManager = new FiReManager();
            var proxies = new ProxySettingsManager();
            var fire = new FireConfigurator(fireManager, proxies);
            var credential = new Credential("ann", "pass1");
            fire.SetServerConfiguration(new ServerConfiguration { Name = "Open", RepositoryUrl = Open }, credential);

            // The manual proxy is applied after the server was set. It is expected to reach the
            // channel while the server credential stays in place, not the proxy's ann/pass2.
            proxies.ApplyProxySettings(new ProxySettings(ProxyMode.Manual, "proxy.test", "8080", "ann", "pass2"));

            var proxy = (NetworkProxy)fireManager.Configuration.Proxy;
            Assert.Equal(new Uri("http://proxy.test:8080/"), proxy.WebProxy.GetProxy(new Uri("http://server.test/")));
            Assert.Same(credential, fireManager.Configuration.Credential);
            Assert.Equal(Open, fireManager.Configuration.AccessChannel.RepositoryUrl);
        }

        [Fact]
        public void CheckFireConnection_ClosedServerRefusesWrongCredentialsAndAcceptsItsUser()
        {
            Start();
            FireConfigurator fire = engine.FireConfigurator;
            // The default selection is Open, which needs no credential, so this first check
            // passes.
            engine.FirmwareRepositoryManager.CheckFireConnection();

            // Closed is checked against its users.txt. The wrong password is refused with
            // AuthenticationException, and the listed pair then passes.
            fire.SetServerConfiguration(fire.ServerConfigurations[1], new Credential("ann", "wrong"));
            Assert.Throws<AuthenticationException>(() => engine.FirmwareRepositoryManager.CheckFireConnection());

            fire.SetServerConfiguration(fire.ServerConfigurations[1], new Credential("ann", "pass1"));
            engine.FirmwareRepositoryManager.CheckFireConnection();
        }

        [Fact]
        public void Variants_ListsWhatTheFolderHoldsAndTheLatestPackages()
        {
            // Folders follow the pattern variants/type/product/software/variant. Product 059A gets
            // three packages and 059B gets one.
            Put(Path.Combine(Open, "variants", "RM-7", "059A", "10.2", "1.0"), "a.bin", 10);
            Put(Path.Combine(Open, "variants", "RM-7", "059A", "9.9", "2.0"), "b.bin", 20);
            Put(Path.Combine(Open, "variants", "RM-7", "059A", "10.2", "1.1"), "c.bin", 30);
            Put(Path.Combine(Open, "variants", "RM-7", "059B", "1.0", "1.0"), "d.bin", 40);
            Start();

            var list = engine.FirmwareRepositoryManager.GetListOfAllLatestVariants.GetListOfSoftwareVersionsWithVariantsCall("RM-7", "059A");
            var latest = engine.FirmwareRepositoryManager.GetListOfAllLatestVariantsWithVariantVersions.GetListOfAllLatestVariantsWithVariantVersionsCall("RM-7", string.Empty, string.Empty);

            // Versions are expected to sort numerically: 9.9 comes before 10.2, although the text
            // "10.2" would sort first.
            Assert.Equal(new[] { "9.9/2.0", "10.2/1.0", "10.2/1.1" }, list.Select(v => v.SoftwareVersion + "/" + v.VariantVersion));
            // Per product code, the latest list keeps the highest software version with every
            // variant under it. For 059A it drops 9.9/2.0 and keeps 10.2/1.0 and 10.2/1.1; for
            // 059B it keeps its only 1.0/1.0.
            Assert.Equal(new[] { "059A 10.2/1.0 a.bin", "059A 10.2/1.1 c.bin", "059B 1.0/1.0 d.bin" },
                latest.Select(p => p.ProductCode + " " + p.SoftwareVersion + "/" + p.VariantVersion + " " + string.Join(",", p.FileNames)));
            // A type with no folder is expected to throw ConnVariantPackageNotFoundException
            // rather than return an empty list.
            Assert.Throws<ConnVariantPackageNotFoundException>(() =>
                engine.FirmwareRepositoryManager.GetListOfAllLatestVariantsWithVariantVersions.GetListOfAllLatestVariantsWithVariantVersionsCall("RM-8", string.Empty, string.Empty));
        }

        [Fact]
        public void VariantPackageInfo_HasThePackagesFilesAndSize_AndAMissingPackageFails()
        {
            string folder = Path.Combine(Open, "variants", "RM-7", "059A", "10.2", "1.0");
            Put(folder, "core.bin", 1000);
            Put(folder, "059A.vpl", 24);
            Start();

            VariantPackageInfo package = engine.FirmwareRepositoryManager.GetVariantPackageInfo.GetVariantPackageInfoCall("RM-7", "059A", "10.2", "1.0");

            // File names are expected in sorted order, 059A.vpl before core.bin. Size is the sum
            // of the file lengths: 1000 + 24 = 1024.
            Assert.Equal(new[] { "059A.vpl", "core.bin" }, package.FileNames);
            Assert.Equal(1024, package.Size);
            // For a missing variant version, the thrown ConnException is expected to carry
            // VariantPackageNotFoundException as its inner exception.
            var error = Assert.Throws<ConnException>(() => engine.FirmwareRepositoryManager.GetVariantPackageInfo.GetVariantPackageInfoCall("RM-7", "059A", "10.2", "9.9"));
            Assert.IsType<VariantPackageNotFoundException>(error.InnerException);
        }

        /// <summary>
        /// Lays out one package holding core.bin of the given size plus a 24-byte vpl, starts the
        /// engine and returns the package info. Callers pick the size to make the copy short or
        /// long.
        /// </summary>
        private VariantPackageInfo Package(int size)
        {
            Put(Path.Combine(Open, "variants", "RM-7", "059A", "10.2", "1.0"), "core.bin", size);
            Put(Path.Combine(Open, "variants", "RM-7", "059A", "10.2", "1.0"), "059A.vpl", 24);
            Start();
            return engine.FirmwareRepositoryManager.GetVariantPackageInfo.GetVariantPackageInfoCall("RM-7", "059A", "10.2", "1.0");
        }

        /// <summary>
        /// Attaches the progress and completion handlers before StartDownload, so no early event is
        /// missed. It then blocks up to 10 seconds for DownloadCompleted and returns that event's
        /// arguments. Handlers stay attached to the engine's manager after return.
        /// </summary>
        private FireDownloadTaskChangedEventArgs Download(DownloadTask task, EventHandler<FireDownloadTaskChangedEventArgs> progress)
        {
            using (var done = new ManualResetEventSlim())
            {
                FireDownloadTaskChangedEventArgs completed = null;
                engine.DownloadManager.DownloadProgressChanged += progress;
                engine.DownloadManager.DownloadCompleted += (s, e) => { completed = e; done.Set(); };
                engine.DownloadManager.StartDownload(task);
                Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
                return completed;
            }
        }

        [Fact]
        public void Download_CopiesThePackageWithProgressTo100()
        {
            VariantPackageInfo package = Package(300000);
            string target = Path.Combine(work, "download");
            var progress = new System.Collections.Generic.List<int>();

            var completed = Download(new DownloadTask(package, target), (s, e) => progress.Add(e.ProgressPercentage));

            Assert.Null(completed.Error);
            Assert.Equal(DownloadTaskState.Completed, completed.State);
            Assert.Equal(100, completed.ProgressPercentage);
            // Comparing the list with a sorted copy asserts that progress never goes down between
            // events.
            Assert.Equal(progress.OrderBy(p => p), progress);
            Assert.Equal(100, progress.Last());
            foreach (string name in package.FileNames)
            {
                // Each downloaded file is compared byte for byte with its source in the server
                // folder.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Open, "variants", "RM-7", "059A", "10.2", "1.0", name)), File.ReadAllBytes(Path.Combine(target, name)));
            }
        }

        [Fact]
        public void Download_Cancelled_StopsAndLeavesNoPartialFile()
        {
            VariantPackageInfo package = Package(4000000);
            var task = new DownloadTask(package, Path.Combine(work, "download"));

            // The progress handler cancels on the first progress event it receives. The package
            // here is 4,000,000 bytes, against 300,000 in the completed download.
            var completed = Download(task, (s, e) => engine.DownloadManager.CancelDownload(task));

            Assert.Equal(DownloadTaskState.Cancelled, completed.State);
            Assert.True(completed.ProgressPercentage < 100);
            // The target folder is expected to exist but hold no file, so any partial file from
            // the cancelled copy has to be gone.
            Assert.Empty(Directory.GetFiles(Path.Combine(work, "download")));
        }

        [Fact]
        public void Download_DiskFull_IsReportedAsNotEnoughSpace()
        {
            VariantPackageInfo package = Package(300000);
            string target = Path.Combine(work, "download");
            Directory.CreateDirectory(target);
            // The package's first file is written into /dev/full, which answers every write with "no space left".
            Process.Start("ln", "-s /dev/full " + Path.Combine(target, "059A.vpl")).WaitForExit();

            // Running this test needs a host with ln and /dev/full.
            var completed = Download(new DownloadTask(package, target), (s, e) => { });

            Assert.Equal(DownloadTaskState.Failed, completed.State);
            // The failed write is expected as ConnNotEnoughSpaceOnTheDiskException in the
            // completion's Error with state Failed, not as a thrown exception.
            Assert.IsType<ConnNotEnoughSpaceOnTheDiskException>(completed.Error);
        }

        [Fact]
        public void ProductTypePackage_AfterAFailedCall_TheNextCallDownloads()
        {
            string tpl = Put(Path.Combine(Open, "types", "RM-7"), "RM-7.tpl", 50);
            Put(Path.Combine(Open, "types", "RM-7"), "RM-7.zip", 60);
            Start();
            string target = Path.Combine(work, "Types");

            // A call for a type with no folder fails first. The next call for RM-7 still has to
            // download, so the earlier failure must leave nothing that blocks it.
            Assert.Throws<ConnException>(() => engine.FirmwareRepositoryManager.GetProductTypePackage.GetProductTypePackageCall("RM-8", target));
            string result = engine.FirmwareRepositoryManager.GetProductTypePackage.GetProductTypePackageCall("RM-7", target);

            // The call returns the path of the tpl in the target, and the zip is expected to be
            // copied beside it.
            Assert.Equal(Path.Combine(target, "RM-7.tpl"), result);
            Assert.Equal(File.ReadAllBytes(tpl), File.ReadAllBytes(result));
            Assert.True(File.Exists(Path.Combine(target, "RM-7.zip")));
        }

        [Fact]
        public void ApplicationUpdate_IsFoundOnlyWhenThePacketIsNewer()
        {
            // The update folder is named after the id and version of the entry assembly.
            ApplicationInfo application = ApplicationInfo.FromAssembly(Assembly.GetEntryAssembly());
            Version version = application.ApplicationVersion;
            string updates = Path.Combine(Open, "updates", application.ApplicationId);
            Put(Path.Combine(updates, version.ToString()), "setup.bin", 5);
            Start();

            // A packet at the running version is not newer, so the call returns null.
            Assert.Null(engine.FirmwareRepositoryManager.GetAutoUpdatePackage.GetAutoUpdatePackageCall());

            // Adding one to Minor gives a two-part newer version, so 1.2 becomes 1.3, and the next
            // call is expected to find it.
            Put(Path.Combine(updates, new Version(version.Major, version.Minor + 1).ToString()), "setup.bin", 5);
            var packet = engine.FirmwareRepositoryManager.GetAutoUpdatePackage.GetAutoUpdatePackageCall();

            Assert.Equal(new Version(version.Major, version.Minor + 1), packet.Version);
            Assert.Equal(new[] { "setup.bin" }, packet.FileNames);
        }

        private void SendReport(string productCode)
        {
            // Only productCode varies between reports. NewFirmwareVersion 10.2 over the current
            // 10.1 is expected to be graded Upgrade.
            var info = new ProductInfo(productCode, "Phone 100", "RM-7", "351234567890123", "10.1", null, null, null, 1, null, null);
            var report = new FiReReportBuilder { CastorEngine = engine, ProductInfo = info, ActionDescription = "test", NewFirmwareVersion = "10.2" }.Build();
            engine.FiReReportSender.SendReport(report);
        }

        [Fact]
        public void Report_IsStoredByTheServerAndKeptAsSent()
        {
            Start();
            // A reporting session is started before sending, and the stored report is later
            // checked not to carry the empty Guid as its session.
            engine.FiReReportSender.StartReportingSession();

            SendReport("059A");

            string reports = Path.Combine(Open, "reports");
            // Sending is asynchronous, so the test waits for the Sent folder under FireReportPath
            // to hold one file before reading the server's reports folder.
            WaitFor(() => Count(Path.Combine(engine.FiReReportSender.FireReportPath, "Sent")) == 1);
            string stored = File.ReadAllText(Directory.GetFiles(reports).Single());
            Assert.Contains("<ProductCode>059A</ProductCode>", stored);
            // The ampersand in 059&B is expected to come out escaped as &amp; in the kept copy.
            SendReport("059&B");
            WaitFor(() => Count(Path.Combine(engine.FiReReportSender.FireReportPath, "Sent")) == 2);
            Assert.Contains(Directory.GetFiles(Path.Combine(engine.FiReReportSender.FireReportPath, "Sent")), f => File.ReadAllText(f).Contains("<ProductCode>059&amp;B</ProductCode>"));
            Assert.Contains("<FirmwareGrading>Upgrade</FirmwareGrading>", stored);
            Assert.DoesNotContain("session=\"" + Guid.Empty + "\"", stored);
        }

        [Fact]
        public void Report_NotSent_IsKeptAndResentByTheNextSession_ThenDeleteAllRemovesThem()
        {
            // Clears reports left from earlier runs, so the Not sent count starts at 0.
            Start().FiReReportSender.DeleteAllReports();
            // The server folder does not exist, so the send is expected to fail and the report to
            // land in Not sent.
            engine.FireConfigurator.SetServerConfiguration(new ServerConfiguration { Name = "Gone", RepositoryUrl = Path.Combine(work, "gone") }, Credential.Empty);
            string notSent = Path.Combine(engine.FiReReportSender.FireReportPath, "Not sent");
            SendReport("059A");
            WaitFor(() => Count(notSent) == 1);
            engine.Stop();

            // A fresh engine after Stop is expected to send the kept report along with the new
            // one. That leaves two reports on Open and none in Not sent.
            Start();
            SendReport("059B");

            string reports = Path.Combine(Open, "reports");
            WaitFor(() => Count(reports) == 2 && Count(notSent) == 0);
            Assert.Contains(Directory.GetFiles(reports), f => File.ReadAllText(f).Contains("<ProductCode>059A</ProductCode>"));
            engine.FiReReportSender.DeleteAllReports();
            // DeleteAllReports is expected to empty FireReportPath completely, subfolders
            // included.
            Assert.Empty(Directory.GetFileSystemEntries(engine.FiReReportSender.FireReportPath));
        }

        /// <summary>A product-support file as the server signs it, its zip holding the cfg and png; the public key goes where the setting names.</summary>
        private string SupportFile(RSA serverKey, RSA signingKey, string moreFiles = "")
        {
            string folder = Path.Combine(work, "support");
            Directory.CreateDirectory(folder);
            string zip = Path.Combine(folder, "RM-7.zip");
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(archive.CreateEntry("RM-7.cfg").Open()))
                {
                    writer.Write("<Product><MarketName>Phone 700</MarketName><Platform>6</Platform><RecoveryCase>3</RecoveryCase></Product>");
                }

                using (var image = new Bitmap(5, 4))
                using (Stream png = archive.CreateEntry("RM-7.png").Open())
                {
                    image.Save(png, ImageFormat.Png);
                }
            }

            // The digest is the SHA-256 of the zip bytes as uppercase hex. BitConverter writes
            // dash-separated pairs and the Replace joins them.
            string digest = BitConverter.ToString(SHA256.Create().ComputeHash(File.ReadAllBytes(zip))).Replace("-", string.Empty);
            // moreFiles is spliced right after the zip entry, so an extra listed file sits between
            // RM-7.zip and RM-7.cfg.
            string text = "<ProductSupport><TypeDesignator>RM-7</TypeDesignator><Version>1</Version><File><Name>RM-7.zip</Name></File>" + moreFiles + "<File><Name>RM-7.cfg</Name></File>" +
                "<File><Name>RM-7.png</Name></File><Digest>" + digest + "</Digest><SignatureValue></SignatureValue></ProductSupport>";
            // The signature covers the text while SignatureValue is still empty, using SHA-1 with
            // PKCS#1 padding. The hex signature is inserted into that element only afterwards.
            byte[] signature = signingKey.SignData(Encoding.UTF8.GetBytes(text), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            string tpl = Path.Combine(folder, "RM-7.tpl");
            File.WriteAllText(tpl, text.Replace("<SignatureValue>", "<SignatureValue>" + BitConverter.ToString(signature).Replace("-", string.Empty)));
            // Only the public half of serverKey is written. When signingKey is a different key,
            // verification against this file fails.
            File.WriteAllText(Path.Combine(work, "key.xml"), serverKey.ToXmlString(false));
            Settings.Default.ServerPublicKeyFile = Path.Combine(work, "key.xml");
            return tpl;
        }

        [Fact]
        public void ProductSupport_ASignedFileGivesItsMarketNamePlatformRecoveryCaseAndImage()
        {
            using (var key = new RSACryptoServiceProvider(1024))
            {
                string tpl = SupportFile(key, key);

                TplProductSupportInfo info = Start().TplProductSupportInfoProvider.ReadProductSupportInfoFromFile(tpl);

                Assert.True(info.IsValid);
                // The cfg numbers 6 and 3 are expected to come back as the matching DevicePlatform
                // and RecoveryCase values. The image keeps the 5 by 4 size of the bitmap saved
                // into the zip.
                Assert.Equal(new object[] { "RM-7", "Phone 700", DevicePlatform.WinPhone8, RecoveryCase.SupportBootRomFlash, 5, 4 },
                    new object[] { info.ProductType, info.MarketName, info.Platform, info.RecoveryCase, info.ImageInfo.Image.Width, info.ImageInfo.Image.Height });
            }
        }

        [Fact]
        public void ProductSupport_ASecondZipListed_TheVerifiedFirstOneIsRead()
        {
            using (var key = new RSACryptoServiceProvider(1024))
            {
                // The extra zip is listed but never written. Reading still succeeds from the
                // first, digest-checked zip.
                string tpl = SupportFile(key, key, "<File><Name>RM-7-other.zip</Name></File>");

                TplProductSupportInfo info = Start().TplProductSupportInfoProvider.ReadProductSupportInfoFromFile(tpl);

                Assert.True(info.IsValid);
                Assert.Equal("Phone 700", info.MarketName);
            }
        }

        [Fact]
        public void ProductSupport_SignedWithAnotherKey_IsRefused()
        {
            using (var key = new RSACryptoServiceProvider(1024))
            using (var other = new RSACryptoServiceProvider(1024))
            {
                // The file is signed with other but checked against the public half of key, so the
                // signature check is expected to fail with "Signature is invalid".
                string tpl = SupportFile(key, other);

                var error = Assert.Throws<TplProductSupportInfoException>(() => Start().TplProductSupportInfoProvider.ReadProductSupportInfoFromFile(tpl));
                Assert.Equal("Signature is invalid", error.Message);
            }
        }

        [Fact]
        public void ProductSupport_ZipNotMatchingTheDigest_IsRefused()
        {
            using (var key = new RSACryptoServiceProvider(1024))
            {
                string tpl = SupportFile(key, key);
                // Appending one byte after signing changes the zip's SHA-256, so the digest check
                // fails, with a message distinct from the bad-signature case.
                File.AppendAllText(Path.Combine(work, "support", "RM-7.zip"), "x");

                var error = Assert.Throws<TplProductSupportInfoException>(() => Start().TplProductSupportInfoProvider.ReadProductSupportInfoFromFile(tpl));
                Assert.Equal("Tpl signature is invalid", error.Message);
            }
        }
    }
}
