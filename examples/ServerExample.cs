/*
 * Starts a CastorEngine and runs the firmware server calls on it. RunOn selects and optionally
 * saves a server configuration, lists all of them, sets the credential and checks the connection.
 * When the server is reached it asks for the application update and the product-type package, then
 * reads a product-support file if one is named or was downloaded. With a product it also lists
 * variants, downloads the first package and sends the run's report. The exit code is 1 when no
 * configuration exists, the server refused, or the download failed.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.FiReReport.DataProvider;
using ElmeNia.Connectivity.Castor.FireServer;
using ElmeNia.Connectivity.Castor.Firmware;
using ElmeNia.Connectivity.Castor.TplConfiguration;
using Nokia.CareSuite.DataPackages.DownloadManager;
using Nokia.CareSuite.FiRe;
using Nokia.Enterprise.Repository;
using Nokia.Enterprise.Repository.Firmware;
using Nokia.Enterprise.Repository.InstallationPackets;

namespace Examples
{
    /// <summary>
    /// The firmware server calls through a started engine, with name=value options:
    /// select=N (switch to configuration N and save it as the choice), user= and password= (the
    /// credential), type= (product type when no phone), tpl=FILE (a product-support file to read),
    /// cancel=P (cancel the download once it reaches P percent).
    /// Examples.exe server [options] runs those that need no phone; the connectivity example calls
    /// RunOn with the connected product, which adds its variants, the first package's download and
    /// the report of the run.
    /// </summary>
    public static class ServerExample
    {
        public static int Run(string[] args)
        {
            var engine = new CastorEngine();
            // Stop runs in the finally, so the engine is stopped even when RunOn throws.
            engine.Start();
            try
            {
                return RunOn(engine, null, args);
            }
            finally
            {
                engine.Stop();
            }
        }

        public static int RunOn(CastorEngine engine, IProduct product, string[] args)
        {
            // Returns the text after "name=" of the last matching argument, or null when none
            // matches. For example, with "select=1 select=2" it gives "2". The match includes the
            // "=", so an argument such as "username=x" does not count as the option "user".
            Func<string, string> option = name => args.Where(a => a.StartsWith(name + "=", StringComparison.Ordinal)).Select(a => a.Substring(name.Length + 1)).LastOrDefault();
            FireConfigurator fire = engine.FireConfigurator;
            // Without configurations there is nothing to select, and the message points at the
            // current directory for usergroups.cfg.
            if (fire.ServerConfigurations.Count == 0)
            {
                Console.WriteLine("No server configurations: no usergroups.cfg in {0}.", Environment.CurrentDirectory);
                return 1;
            }

            // select= indexes the configuration list; without it the engine's current
            // configuration is used.
            ServerConfiguration server = option("select") != null ? fire.ServerConfigurations[int.Parse(option("select"))] : fire.CurrentServerConfiguration;
            if (option("select") != null)
            {
                // Saved only when select= is given, so the choice is kept in the settings for
                // later runs.
                ElmeNia.Settings.Properties.Settings.Default.SelectedFireServerConfiguration = int.Parse(option("select"));
                ElmeNia.Settings.Properties.Settings.Default.Save();
            }

            for (int i = 0; i < fire.ServerConfigurations.Count; i++)
            {
                // The chosen configuration is marked with "*".
                Console.WriteLine("{0} [{1}] {2}: {3}", fire.ServerConfigurations[i] == server ? "*" : " ", i, fire.ServerConfigurations[i].Name, fire.ServerConfigurations[i].RepositoryUrl);
            }

            // A missing user or password becomes an empty string.
            fire.SetServerConfiguration(server, new Credential(option("user") ?? string.Empty, option("password") ?? string.Empty));
            FirmwareRepositoryManager firmware = engine.FirmwareRepositoryManager;
            bool reached = true;
            try
            {
                // Any exception here counts as a refusal. The update and type-package requests are
                // then skipped, and RunOn returns 1 at the end.
                firmware.CheckFireConnection();
                Console.WriteLine("Credentials accepted.");
            }
            catch (Exception e)
            {
                Console.WriteLine("Server refused: {0}", e.Message);
                reached = false;
            }

            ProductInfo info = product != null ? product.Info() : null;
            // The connected phone's type takes precedence over the type= option.
            string type = info != null ? info.Type : option("type");
            string work = Path.Combine(Path.GetTempPath(), "ElmeNia-server-example");
            string tpl = option("tpl");
            if (reached)
            {
                InstallationPacket update = firmware.GetAutoUpdatePackage.GetAutoUpdatePackageCall();
                Console.WriteLine(update == null ? "No newer application packet." : "Application update: " + update.Version + " (" + string.Join(", ", update.FileNames) + ")");
            }

            if (reached && !string.IsNullOrEmpty(type))
            {
                try
                {
                    string typePackage = firmware.GetProductTypePackage.GetProductTypePackageCall(type, Path.Combine(work, "Types"));
                    Console.WriteLine("Product-type package of {0}: {1}", type, typePackage);
                    // A tpl= option takes precedence; otherwise the downloaded type package is
                    // used if a file exists at the returned path.
                    tpl = tpl ?? (File.Exists(typePackage) ? typePackage : null);
                }
                catch (Exception e)
                {
                    // The inner exception's message is preferred when there is one.
                    Console.WriteLine("Product-type package of {0}: {1}", type, e.InnerException != null ? e.InnerException.Message : e.Message);
                }
            }

            // A file named by tpl= is read even when the server was not reached.
            if (tpl != null)
            {
                try
                {
                    TplProductSupportInfo support = engine.TplProductSupportInfoProvider.ReadProductSupportInfoFromFile(tpl);
                    Console.WriteLine("Product support ({0}): {1}, {2}, {3}, {4}, image {5}", support.IsValid ? "valid" : "unreadable", support.ProductType, support.MarketName, support.Platform, support.RecoveryCase,
                        support.ImageInfo.Image != null ? support.ImageInfo.Image.Width + "x" + support.ImageInfo.Image.Height : "none");
                }
                catch (Exception e)
                {
                    Console.WriteLine("Product-support file refused: {0}", e.Message);
                }
            }

            // Without the server the phone's report is still sent: it is kept to be resent next time.
            int result = info == null ? 0 : DownloadAndReport(engine, info, Path.Combine(work, "Packages"), int.Parse(option("cancel") ?? "101"));
            // Without a product the result is 0; a refused server gives 1 whatever the download
            // gave. The default cancel value of 101 lies above any percentage, so without cancel=
            // the download is never cancelled.
            return reached ? result : 1;
        }

        /// <summary>Lists the phone's variants, downloads the first package with progress and sends the report of the run.</summary>
        private static int DownloadAndReport(CastorEngine engine, ProductInfo info, string downloadDirectory, int cancelAt)
        {
            // The stopwatch covers both the variant listing and the download, and its time is
            // reported as the download duration.
            var watch = Stopwatch.StartNew();
            ReadOnlyCollection<VariantVersionInfo> variants = engine.FirmwareRepositoryManager.GetListOfAllLatestVariants.GetListOfSoftwareVersionsWithVariantsCall(info.Type, info.ProductCode);
            Console.WriteLine("Variants of {0} {1}: {2}", info.Type, info.ProductCode, string.Join(", ", variants.Select(v => v.SoftwareVersion + "/" + v.VariantVersion)));
            Exception error = null;
            string newVersion = null;
            // With no variants nothing is downloaded, and the report is still built with no
            // version and no error.
            if (variants.Count > 0)
            {
                VariantVersionInfo first = variants[0];
                VariantPackageInfo package = engine.FirmwareRepositoryManager.GetVariantPackageInfo.GetVariantPackageInfoCall(info.Type, info.ProductCode, first.SoftwareVersion, first.VariantVersion);
                Console.WriteLine("Package {0}/{1}: {2} bytes in {3}", package.SoftwareVersion, package.VariantVersion, package.Size, string.Join(", ", package.FileNames));
                // The event is used to block this thread until DownloadCompleted has stored its
                // result.
                using (var done = new ManualResetEventSlim())
                {
                    // Integer division truncates toward zero, so -1 / 10 is 0. For example, 5% is
                    // not printed, 10% is printed and sets shown to 10, 15% is skipped and 20% is
                    // printed: one line per new tens step, starting at 10%.
                    int shown = -1;
                    FireDownloadTaskChangedEventArgs result = null;
                    var task = new DownloadTask(package, downloadDirectory);
                    engine.DownloadManager.DownloadProgressChanged += (s, e) =>
                    {
                        if (e.ProgressPercentage / 10 != shown / 10)
                        {
                            shown = e.ProgressPercentage;
                            Console.Write("{0}% ", shown);
                        }

                        // Once the threshold is reached, CancelDownload is called on this and
                        // every later progress event.
                        if (e.ProgressPercentage >= cancelAt)
                        {
                            engine.DownloadManager.CancelDownload(task);
                        }
                    };
                    // Both handlers are attached before StartDownload so that no event is missed.
                    engine.DownloadManager.DownloadCompleted += (s, e) => { result = e; done.Set(); };
                    engine.DownloadManager.StartDownload(task);
                    // Waits with no timeout, so this call returns only after DownloadCompleted
                    // fires.
                    done.Wait();
                    Console.WriteLine();
                    Console.WriteLine("Download {0} into {1}{2}", result.State, downloadDirectory, result.Error != null ? ": " + result.Error.Message : string.Empty);
                    error = result.Error;
                    // The package's version is recorded whatever the state; the error above tells
                    // a failed or cancelled download apart.
                    newVersion = package.SoftwareVersion;
                }
            }

            var report = new FiReReportBuilder
            {
                CastorEngine = engine,
                ProductInfo = info,
                ActionDescription = "Variant package download",
                DownloadDuration = watch.ElapsedMilliseconds,
                NewFirmwareVersion = newVersion,
                Error = error
            }.Build();
            // The sender's outcome is seen through the file counts in the Sent and Not sent
            // folders under its report path; a missing folder counts as 0.
            string sent = Path.Combine(engine.FiReReportSender.FireReportPath, "Sent");
            string notSent = Path.Combine(engine.FiReReportSender.FireReportPath, "Not sent");
            Func<string, int> count = folder => Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
            int sentBefore = count(sent), notSentBefore = count(notSent);
            engine.FiReReportSender.SendReport(report);
            // Polls for at most 50 × 100 ms = 5 s, until either count changes, that is, until the
            // new report has been filed.
            for (int i = 0; i < 50 && count(sent) == sentBefore && count(notSent) == notSentBefore; i++)
            {
                Thread.Sleep(100);
            }

            // After a report is sent, the reports kept from earlier sessions follow it.
            for (int i = 0; i < 50 && count(sent) > sentBefore && count(notSent) > 0; i++)
            {
                // A second wait of at most 5 s, while sent has grown and Not sent still holds
                // files.
                Thread.Sleep(100);
            }

            // Only a growth in Sent counts as sent. The notSent argument is used only by the
            // second message.
            Console.WriteLine(count(sent) > sentBefore ? "Report sent." : "Report not sent: kept under {0} for the next session.", notSent);
            Console.WriteLine("Reports kept: {0} sent, {1} not sent.", count(sent), count(notSent));
            // The exit code depends only on the download error, not on whether the report was
            // sent.
            return error == null ? 0 : 1;
        }
    }
}
