/*
 * Tests flashing and recovery of phones of three families. Each test attaches a phone described by
 * XML and starts a CastorEngine on a synchronization context that runs posted callbacks inline,
 * then selects the phone's single connection. Package writes a VPL listing and zero-filled images
 * into a per-instance folder. Flash and Recover drive the refurbish and recovery interfaces
 * through their events and block on ManualResetEventSlim until a completion or error event
 * arrives, failing after 30 seconds. Flash also records, at each progress event, whether the
 * service named by Adu is paused, so a test can check that the pause covers the run and is lifted
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.AduDisabler;
using ElmeNia.Connectivity.Castor.CustomEventArgs;
using ElmeNia.Connectivity.Castor.Exceptions;
using ElmeNia.Connectivity.Castor.FiReReport.DataProvider;
using Nokia.CareSuite.Connectivity;
using Nokia.CareSuite.DataPackages;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>Part 002: flashing (refurbish) and recovery of Papi, Murzim and Wezen phones with a package of VPL and images.</summary>
    public class FlashRecoveryTests : IDisposable
    {
        /// <summary>
        /// The service name passed to ServiceController.IsPaused, both during flashing and after
        /// it.
        /// </summary>
        private const string Adu = "ADUServiceNSRT";
        /// <summary>
        /// Written into the phone XML and into every DataPackageInfo, so that the package matches
        /// the attached phone.
        /// </summary>
        private const string Type = "RM-900";

        /// <summary>
        /// Created only when a test calls Package. Dispose deletes it only if it exists.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "package-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by Start. Dispose stops the engine only if a test got that far.
        /// </summary>
        private CastorEngine engine;

        public void Dispose()
        {
            if (engine != null)
            {
                engine.Stop();
            }

            // The phone is detached after the engine has stopped, so the engine is not left
            // running against a vanished phone.
            PhoneFile.Detach();
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// more is spliced in just before the closing tag, adding elements such as memoryCardSize
        /// or dead. The fixed software version 1.0 is what a successful flash replaces with 2.0.
        /// </summary>
        private static string Phone(string family, string more = "")
        {
            return "<phone><family>" + family + "</family><connectionId>USB9</connectionId><productCode>059A001</productCode><modelName>M</modelName>" +
                "<typeDesignator>" + Type + "</typeDesignator><softwareVersion>1.0</softwareVersion><imei>350000000000001</imei><battery>50</battery>" +
                "<basicProductCode>059A000</basicProductCode><hardwareId>1</hardwareId><rdCertification>0</rdCertification>" + more + "</phone>";
        }

        /// <summary>Writes a package of version 2.0 for the family; an image named with a leading '!' is listed but missing.</summary>
        private string Package(string family, params string[] extraFiles)
        {
            // Papi gets two images, Murzim gets one .ffu, and any other family gets one .nb. Each
            // entry has the form "file name|file sub type".
            var files = new List<string>(family == "Papi" ? new[] { "mcu.bin|mcu", "variant.bin|variant" }
                : family == "Murzim" ? new[] { "phone.ffu|windowsphone" } : new[] { "os.nb|os" });
            files.AddRange(extraFiles);
            Directory.CreateDirectory(folder);
            var vpl = new System.Text.StringBuilder("<VPL><SoftwareVersion>2.0</SoftwareVersion><FileList>");
            // Each entry splits into a name and a sub type. For example, "!extra.nb|os" gives the
            // name extra.nb, which is listed in the VPL but never written.
            foreach (string[] file in files.Select(f => f.Split('|')))
            {
                string name = file[0].TrimStart('!');
                if (!file[0].StartsWith("!", StringComparison.Ordinal))
                {
                    // Each image that is present holds 300 * 1024 = 307200 zero bytes.
                    File.WriteAllBytes(Path.Combine(folder, name), new byte[300 * 1024]);
                }

                vpl.Append("<File><Name>" + name + "</Name><FileSubType>" + file[1] + "</FileSubType></File>");
            }

            string path = Path.Combine(folder, "package.vpl");
            // The returned path of this VPL is what the tests pass to DataPackageInfo.
            File.WriteAllText(path, vpl.Append("</FileList></VPL>").ToString());
            return path;
        }

        /// <summary>Attaches the phone and starts the engine as a host does, on a context that runs posted callbacks in order.</summary>
        private IConnection Start(string xml)
        {
            // Set before the engine starts, so that callbacks the engine posts run at once on the
            // posting thread, in the order they were posted.
            SynchronizationContext.SetSynchronizationContext(new InlineContext());
            // Attached before the engine starts, so that the phone's connection is there for
            // Connection to find.
            PhoneFile.Attach(xml);
            engine = new CastorEngine();
            engine.Start();
            return Connection();
        }

        /// <summary>The phone's connection now (a phone restarted into another mode has a new one), selected.</summary>
        private IConnection Connection()
        {
            // Polls up to 100 times with 50 ms between tries, about 5 seconds in all, until at
            // least one connection appears.
            for (int i = 0; i < 100 && engine.ConnectionSelection.GetAllConnections().Count == 0; i++)
            {
                Thread.Sleep(50);
            }

            // Single throws if there are zero or several connections, so every test assumes
            // exactly one phone.
            IConnection connection = engine.ConnectionSelection.GetAllConnections().Single();
            engine.ConnectionSelection.SelectConnection(connection);
            return connection;
        }

        private ConnFlashingCompletedEventArgs Flash(string vpl, bool answer, List<int> progress, List<bool> aduPaused, List<string> prompts, IRefurbish flasher = null)
        {
            // By default the selected product's refurbish interface is used. Passing one in lets a
            // test run two flashes on the same object.
            flasher = flasher ?? engine.SelectedProduct.Product.RefurbishInterface();
            ConnFlashingCompletedEventArgs result = null;
            using (var done = new ManualResetEventSlim())
            {
                flasher.FlashingProgressChanged += (sender, e) =>
                {
                    progress.Add(e.ProgressPercentage);
                    // Sampled at each progress event, so the test sees the pause state throughout
                    // the run and not only at its end.
                    aduPaused.Add(ServiceController.IsPaused(Adu));
                };
                flasher.FlashingUserActionRequest += (sender, e) =>
                {
                    prompts.Add(e.UserInteractionMessage);
                    // The same answer is given to every prompt. Passing false declines, as the
                    // card-too-small test does.
                    e.ContinueAction = answer;
                };
                flasher.FlashingCompleted += (sender, e) =>
                {
                    result = e;
                    done.Set();
                };

                // Starts asynchronously. result is filled in only by the FlashingCompleted handler
                // above.
                flasher.StartRefurbishAsync(new DataPackageInfo(Type, vpl));

                // Fails the test after 30 seconds without a completion, instead of hanging.
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            }

            return result;
        }

        /// <summary>Finds the phone for recovery (plugging it in after the search started, if asked) and recovers it.</summary>
        private ConnRecoveryErroredEventArgs Recover(IRecover recovery, IConnection connection, string vpl, bool answer, Action plugIn = null)
        {
            // Exactly one of errored or completed is expected to be set, by RecoveryErrored or
            // RecoveryCompleted, and either handler releases done.
            ConnRecoveryErroredEventArgs errored = null;
            bool completed = false;
            using (var found = new ManualResetEventSlim())
            using (var done = new ManualResetEventSlim())
            {
                recovery.RecoveryConnectionFound += (sender, e) => found.Set();
                recovery.RecoveryUserActionRequest += (sender, e) => e.ContinueAction = answer;
                recovery.RecoveryCompleted += (sender, e) =>
                {
                    completed = true;
                    done.Set();
                };
                recovery.RecoveryErrored += (sender, e) =>
                {
                    errored = e;
                    done.Set();
                };

                // Counted before FindConnection, so that a higher count later shows the search has
                // subscribed to ConnectionAdded.
                int listening = Listeners();
                recovery.FindConnection(connection);
                if (plugIn != null)
                {
                    // The search reacts only to a phone that arrives once it listens for added connections.
                    Assert.True(SpinWait.SpinUntil(() => Listeners() > listening, TimeSpan.FromSeconds(30)));
                    // The phone arrives only after the search listens, so the search sees it as an
                    // added connection.
                    plugIn();
                }

                // Recovery is started only after RecoveryConnectionFound has fired.
                Assert.True(found.Wait(TimeSpan.FromSeconds(30)));
                recovery.Start(new DataPackageInfo(Type, vpl), new FlashingSettings(false, false, false));

                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            }

            // Exactly one outcome must have fired: completed without an error, or an error without
            // completion.
            Assert.NotEqual(completed, errored != null);
            return errored;
        }

        /// <summary>How many handlers listen for connections added to the engine's connection selection.</summary>
        private int Listeners()
        {
            // Reads, by reflection, the non-public instance field that backs the ConnectionAdded
            // event. It holds a multicast delegate, or null when nobody listens.
            var added = (Delegate)typeof(ConnectionSelection).GetField("ConnectionAdded", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .GetValue(engine.ConnectionSelection);
            // With no handlers the field is null, which counts as zero.
            return added == null ? 0 : added.GetInvocationList().Length;
        }

        [Theory]
        [InlineData("Papi")]
        [InlineData("Murzim")]
        [InlineData("Wezen")]
        public void Flash_InstallsThePackageWithAduPausedMeanwhile(string family)
        {
            Start(Phone(family));
            var progress = new List<int>();
            var aduPaused = new List<bool>();

            ConnFlashingCompletedEventArgs completed = Flash(Package(family), true, progress, aduPaused, new List<string>());

            Assert.True(completed.Success, completed.ErrorCode + " " + completed.Exception);
            Assert.False(completed.Cancelled);
            Assert.Equal(100, progress.Max());
            Assert.NotEmpty(aduPaused);
            // Every progress event saw the service paused.
            Assert.All(aduPaused, Assert.True);
            // The pause is lifted once the run has completed.
            Assert.False(ServiceController.IsPaused(Adu));
            // Connection selects the phone's current connection again before its version is read.
            Connection();
            // "2.0" is the version that every Package VPL declares, while the phone started at
            // "1.0".
            Assert.Equal("2.0", engine.SelectedProduct.Product.Info().SwVersion);
        }

        [Theory]
        [InlineData("Papi")]
        [InlineData("Murzim")]
        [InlineData("Wezen")]
        public void Flash_ImageMissing_FailsWithTheFileErrorsCode(string family)
        {
            Start(Phone(family));
            string vpl = Package(family);
            // Deletes the first listed image after the VPL is written, so that the image is listed
            // but missing.
            File.Delete(Path.Combine(folder, family == "Papi" ? "mcu.bin" : family == "Murzim" ? "phone.ffu" : "os.nb"));

            ConnFlashingCompletedEventArgs completed = Flash(vpl, true, new List<int>(), new List<bool>(), new List<string>());

            Assert.False(completed.Success);
            Assert.Equal("0x80070002", completed.ErrorCode);
            // The pause is lifted even after a failed run.
            Assert.False(ServiceController.IsPaused(Adu));
        }

        [Fact]
        public void AduPause_TheLastOfTwoConcurrentEnables_ResumesTheService()
        {
            // Runs 2000 rounds, because the two threads calling Enable interleave differently from
            // round to round.
            for (int round = 0; round < 2000; round++)
            {
                // Two Disable calls are followed by two Enable calls on different threads,
                // released together by the barrier. After both have run, the service must not be
                // paused.
                AduDisabler.Disable();
                AduDisabler.Disable();
                using (var barrier = new Barrier(2))
                {
                    var other = new Thread(() => { barrier.SignalAndWait(); AduDisabler.Enable(); });
                    other.Start();
                    barrier.SignalAndWait();
                    AduDisabler.Enable();
                    other.Join();
                }

                Assert.False(ServiceController.IsPaused(Adu), "round " + round);
            }
        }

        [Fact]
        public void Flash_Papi_AgainAfterAFailedRun_ReportsTheNewRunsOutcome()
        {
            Start(Phone("Papi"));
            string vpl = Package("Papi");
            // The same flasher is used for both runs, so the second result must reflect the second
            // run and not the first run's outcome.
            IRefurbish flasher = engine.SelectedProduct.Product.RefurbishInterface();
            // The image is moved away rather than deleted, so that it can be put back for the
            // second run.
            File.Move(Path.Combine(folder, "mcu.bin"), Path.Combine(folder, "mcu.away"));
            Assert.Equal(FiReUriData.UriData.ProgrammingPhoneFailed, Flash(vpl, true, new List<int>(), new List<bool>(), new List<string>(), flasher).UriData);
            File.Move(Path.Combine(folder, "mcu.away"), Path.Combine(folder, "mcu.bin"));

            ConnFlashingCompletedEventArgs completed = Flash(vpl, true, new List<int>(), new List<bool>(), new List<string>(), flasher);

            Assert.True(completed.Success, completed.ErrorCode + " " + completed.Exception);
            Assert.Equal(FiReUriData.UriData.FirmwareUpdateSuccessful, completed.UriData);
        }

        [Fact]
        public void Flash_Murzim_CardImageFitsTheCard_IsFlashedInTheSecondHalf()
        {
            // A card of 1048576 bytes (1 MiB) has room for the 307200-byte card image.
            Start(Phone("Murzim", "<memoryCardSize>1048576</memoryCardSize>"));
            var progress = new List<int>();

            ConnFlashingCompletedEventArgs completed = Flash(Package("Murzim", "card.img|removablememorycardcontent"), true, progress, new List<bool>(), new List<string>());

            Assert.True(completed.Success, completed.ErrorCode + " " + completed.Exception);
            // The first progress value at or above 50 is exactly 50, so the phone image takes the
            // first half of the progress range and the card image the second half.
            Assert.Equal(50, progress.First(p => p >= 50));
            Assert.Equal(100, progress.Last());
        }

        [Fact]
        public void Flash_Murzim_CardTooSmall_AsksTheUserAndNoAborts()
        {
            // A card of 1024 bytes is smaller than the 307200-byte card image, which triggers the
            // "too small" prompt.
            Start(Phone("Murzim", "<memoryCardSize>1024</memoryCardSize>"));
            var prompts = new List<string>();

            ConnFlashingCompletedEventArgs completed = Flash(Package("Murzim", "card.img|removablememorycardcontent"), false, new List<int>(), new List<bool>(), prompts);

            Assert.False(completed.Success);
            Assert.IsType<ConnMemoryCardIsNotAvailableException>(completed.Exception);
            // The connection is not released, and the version stays "1.0" because nothing was
            // flashed.
            Assert.False(completed.ReleaseConnection);
            Assert.Contains("too small", Assert.Single(prompts));
            Connection();
            Assert.Equal("1.0", engine.SelectedProduct.Product.Info().SwVersion);
        }

        [Theory]
        [InlineData("Papi")]
        [InlineData("Murzim")]
        [InlineData("Wezen")]
        public void Recover_DeadPhone_IsFoundInItsFlashModeAndProgrammed(string family)
        {
            // The dead element makes the attached phone start out dead.
            IConnection connection = Start(Phone(family, "<dead>1</dead>"));
            string vpl = Package(family);
            // Murzim recovery comes from the engine itself, while the other families get recovery
            // from the selected product.
            IRecover recovery = family == "Murzim" ? engine.MurzimRecovery : engine.SelectedProduct.Product.RecoveryInterface();

            // A dead Murzim phone is looked for as it comes onto the bus: it is plugged in after the search started.
            Assert.Null(Recover(recovery, connection, vpl, true, family == "Murzim" ? (Action)StubPhone.Reload : null));

            Assert.False(StubPhone.Current.Dead);
            Assert.Equal("2.0", StubPhone.Current["softwareVersion"]);
        }

        [Fact]
        public void Recover_Murzim_CancelWithNoSearchRunning_DoesNothing()
        {
            Start(Phone("Murzim"));

            // FindConnection was never called, so the test only requires that this call returns
            // without throwing.
            engine.MurzimRecovery.CancelConnecting();
        }

        [Fact]
        public void Recover_ImageMissingAndUserGivesUp_ErrorsWithTheFileErrorsCode()
        {
            IConnection connection = Start(Phone("Wezen", "<dead>1</dead>"));
            // The extra os image is listed but not written, and Recover is told to answer false to
            // the prompt.
            string vpl = Package("Wezen", "!extra.nb|os");

            ConnRecoveryErroredEventArgs errored = Recover(engine.SelectedProduct.Product.RecoveryInterface(), connection, vpl, false);

            Assert.Equal("0x80070002", errored.ErrorCode);
            Assert.IsType<FileNotFoundException>(errored.Exception);
            // The phone is still dead, because recovery stopped with the error.
            Assert.True(StubPhone.Current.Dead);
        }

        /// <summary>A host's context that runs posted callbacks at once, in order, with itself current.</summary>
        private sealed class InlineContext : SynchronizationContext
        {
            /// <summary>
            /// Post runs the callback at once through Send instead of queuing it.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                Send(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                // Makes this context Current while the callback runs, and restores the previous
                // one even if the callback throws.
                SynchronizationContext old = Current;
                SetSynchronizationContext(this);
                try
                {
                    d(state);
                }
                finally
                {
                    SetSynchronizationContext(old);
                }
            }
        }
    }
}
