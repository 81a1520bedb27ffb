using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using ElmeNia.Connectivity.Castor;
using Nokia.CareSuite.Connectivity;

namespace Examples
{
    /// <summary>
    /// Examples.exe connectivity [seconds]: starts the connectivity engine, waits for the phone (default 3 s),
    /// selects its connection, prints the connected product's family, info and battery, stops the engine.
    /// </summary>
    internal static class ConnectivityExample
    {
        public static int Run(string[] args)
        {
            int seconds = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 3;
            var engine = new CastorEngine();
            engine.Start();
            try
            {
                IConnection connection = WaitForPhone(engine.ConnectionSelection, TimeSpan.FromSeconds(seconds));
                if (connection == null)
                {
                    Console.WriteLine("No phone connected.");
                    return 1;
                }

                engine.ConnectionSelection.SelectConnection(connection);
                IProduct product = engine.SelectedProduct.Product;
                if (product == null)
                {
                    Console.WriteLine("Connection {0} reaches no product.", connection.ConnectionId);
                    return 1;
                }

                Console.WriteLine("Connection: {0}", connection.ConnectionId);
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
                return 0;
            }
            finally
            {
                engine.Stop();
            }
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
    }
}
