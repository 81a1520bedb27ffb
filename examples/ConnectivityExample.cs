using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.CustomEventArgs;
using ElmeNia.Connectivity.Castor.Exceptions;
using Nokia.CareSuite.Connectivity;
using Nokia.CareSuite.DataPackages;

namespace Examples
{
    /// <summary>
    /// Examples.exe connectivity [seconds] [package.vpl] [recover=package.vpl]: starts the connectivity engine, waits for the phone
    /// (default 3 s); given recover=, recovers the phone on the cable with that package first; selects its connection, prints the connected product's family, info and battery; given a
    /// package, flashes the phone with it (printing progress, answering a prompt with continue) and prints the
    /// software version it runs afterwards; then the server calls of ServerExample (name=value options); stops the engine.
    /// </summary>
    internal static class ConnectivityExample
    {
        public static int Run(string[] args)
        {
            int seconds = 3;
            string vplPath = null;
            string recoverPath = null;
            foreach (string arg in args.Skip(1))
            {
                int number;
                if (int.TryParse(arg, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    seconds = number;
                }
                else if (arg.StartsWith("recover=", StringComparison.Ordinal))
                {
                    recoverPath = arg.Substring("recover=".Length);
                }
                else if (!arg.Contains("="))
                {
                    vplPath = arg;
                }
            }

            // Like a window's dispatcher, this context runs the engine's events one after another.
            SynchronizationContext.SetSynchronizationContext(new InOrderContext());
            var engine = new CastorEngine();
            engine.Start();
            try
            {
                if (recoverPath != null && !Recover(engine, recoverPath, seconds))
                {
                    return 1;
                }

                IProduct product = SelectPhone(engine, seconds);
                if (product == null)
                {
                    return 1;
                }

                PrintInfo(product);
                if (vplPath != null && !Flash(engine, product, vplPath, seconds))
                {
                    return 1;
                }

                return ServerExample.RunOn(engine, product, args);
            }
            catch (Exception ex) when (ex.GetType().Namespace == typeof(ConnException).Namespace)
            {
                Console.Error.WriteLine("error: {0}: {1}", ex.GetType().Name, ex.Message);
                return 1;
            }
            finally
            {
                engine.Stop();
            }
        }

        /// <summary>Waits for the phone and selects it; the connected product, or null (said why).</summary>
        private static IProduct SelectPhone(CastorEngine engine, int seconds)
        {
            IConnection connection = WaitForPhone(engine.ConnectionSelection, TimeSpan.FromSeconds(seconds));
            if (connection == null)
            {
                Console.WriteLine("No phone connected.");
                return null;
            }

            engine.ConnectionSelection.SelectConnection(connection);
            IProduct product = engine.SelectedProduct.Product;
            if (product == null)
            {
                Console.WriteLine("Connection {0} reaches no product.", connection.ConnectionId);
                return null;
            }

            Console.WriteLine("Connection: {0}", connection.ConnectionId);
            return product;
        }

        private static void PrintInfo(IProduct product)
        {
            Console.WriteLine("Family: {0}", product.AdaptationName());
            ProductInfo info = product.Info();
            Console.WriteLine("Product code: {0}", info.ProductCode);
            Console.WriteLine("Name: {0}", info.Name);
            Console.WriteLine("Type: {0}", info.Type);
            Console.WriteLine("Software version: {0}", info.SwVersion);
            Console.WriteLine("IMEI: {0}", info.Imei);
            Console.WriteLine("Basic product code: {0}", info.BasicProductCode);
            Console.WriteLine("Hardware id: {0}", info.HardwareId);
            ProductBatteryInfo battery = product.BatteryInfo();
            Console.WriteLine("Battery: {0:P0}{1}", battery.Level, battery.Charging ? ", charging" : string.Empty);
        }

        /// <summary>Flashes the phone with the package; true when it ends in success.</summary>
        private static bool Flash(CastorEngine engine, IProduct product, string vplPath, int seconds)
        {
            IRefurbish flasher = product.RefurbishInterface();
            ConnFlashingCompletedEventArgs result = null;
            Action<int> showProgress = ProgressPrinter();
            using (var done = new ManualResetEventSlim())
            {
                flasher.FlashingDeviceStatusChanged += (sender, e) => Console.WriteLine(e.Message);
                flasher.FlashingProgressChanged += (sender, e) => showProgress(e.ProgressPercentage);
                flasher.FlashingUserActionRequest += (sender, e) =>
                {
                    Console.WriteLine("Question: {0}", e.UserInteractionMessage);
                    Console.WriteLine("Answer: continue");
                    e.ContinueAction = true;
                };
                flasher.FlashingCompleted += (sender, e) =>
                {
                    result = e;
                    done.Set();
                };

                Console.WriteLine("Flashing {0}", vplPath);
                flasher.StartRefurbishAsync(new DataPackageInfo(product.Info().Type, vplPath));
                done.Wait();
            }

            if (!result.Success)
            {
                Console.WriteLine("Flashing failed: error code {0} ({1}): {2}", result.ErrorCode, result.UriData, result.Exception != null ? result.Exception.Message : string.Empty);
                return false;
            }

            Console.WriteLine("Flashing completed.");
            // The phone may have restarted into a new connection: select it again.
            product = SelectPhone(engine, seconds);
            Console.WriteLine("Software version now: {0}", product != null ? product.Info().SwVersion : "(phone not back)");
            return true;
        }

        /// <summary>
        /// Recovers the phone on the cable as a host does: a phone that reaches a product (Papi, Wezen) through its
        /// recovery interface, else (a dead Murzim phone) through the engine's; true when it ends in success.
        /// </summary>
        private static bool Recover(CastorEngine engine, string vplPath, int seconds)
        {
            IConnection connection = WaitForPhone(engine.ConnectionSelection, TimeSpan.FromSeconds(seconds));
            if (connection == null)
            {
                Console.WriteLine("No phone connected.");
                return false;
            }

            engine.ConnectionSelection.SelectConnection(connection);
            IProduct product = engine.SelectedProduct.Product;
            IRecover recovery = product != null ? product.RecoveryInterface() : engine.MurzimRecovery;
            ConnRecoveryErroredEventArgs errored = null;
            Action<int> showProgress = ProgressPrinter();
            using (var found = new ManualResetEventSlim())
            using (var done = new ManualResetEventSlim())
            {
                recovery.RecoveryConnectionFound += (sender, e) => found.Set();
                recovery.RecoveryProgress += (sender, e) => showProgress(e.ProgressPercentage);
                recovery.RecoveryUserActionRequest += (sender, e) =>
                {
                    Console.WriteLine("Question: {0}", e.RecoveryInstruction);
                    Console.WriteLine("Answer: continue");
                    e.ContinueAction = true;
                };
                recovery.RecoveryCompleted += (sender, e) => done.Set();
                recovery.RecoveryErrored += (sender, e) =>
                {
                    errored = e;
                    done.Set();
                };

                Console.WriteLine("Looking for the phone to recover");
                recovery.FindConnection(connection);
                found.Wait();
                Console.WriteLine("Recovering with {0}", vplPath);
                recovery.Start(new DataPackageInfo(connection.ProductType, vplPath), new FlashingSettings(false, false, false));
                done.Wait();
            }

            if (errored != null)
            {
                Console.WriteLine("Recovery failed: error code {0} ({1}): {2}", errored.ErrorCode, errored.UriData, errored.Exception != null ? errored.Exception.Message : string.Empty);
                return false;
            }

            Console.WriteLine("Recovery completed.");
            return true;
        }

        /// <summary>Prints a progress percentage when it has grown by 10 since the last one printed, and 100 once.</summary>
        private static Action<int> ProgressPrinter()
        {
            int shown = -10;
            return percentage =>
            {
                if (percentage >= shown + 10 || (percentage == 100 && shown != 100))
                {
                    shown = percentage;
                    Console.WriteLine("Progress: {0}%", shown);
                }
            };
        }

        /// <summary>The first connection the engine lists, waiting for one to be added.</summary>
        private static IConnection WaitForPhone(ConnectionSelection selection, TimeSpan timeout)
        {
            using (var added = new ManualResetEventSlim())
            {
                EventHandler<ConnectionSelectionEventArgs> handler = (sender, e) => added.Set();
                selection.ConnectionAdded += handler;
                try
                {
                    if (!selection.GetAllConnections().Any())
                    {
                        added.Wait(timeout);
                    }

                    return selection.GetAllConnections().FirstOrDefault();
                }
                finally
                {
                    selection.ConnectionAdded -= handler;
                }
            }
        }

        /// <summary>Runs each posted callback at once, in order, with itself current.</summary>
        private sealed class InOrderContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                Send(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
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
