namespace ElmeNia.Connectivity.Castor.FireServer
{
    using System.IO;
    using Nokia.Enterprise.Repository;

    internal class FireChannelsFileLoader
    {
        /// <summary>
        /// Loads the available channels from file.
        /// </summary>
        /// <param name="configurationFilePath">The server configuration file path.</param>
        /// <returns>
        /// An empty array if file not found, 
        /// a serverconfiguration array containing the entries in the file, if file found.
        /// </returns>
        internal ServerConfiguration[] LoadAvaliableChannelsFromFile(string configurationFilePath)
        {
            // A missing file gives an empty array, never null.
            if (File.Exists(configurationFilePath))
            {
                ServerConfigurations knownServers = new ServerConfigurations();
                knownServers.LoadFromFile(configurationFilePath);

                // Entries are copied into a fixed-size array, indexed 0 to Count-1 in the
                // collection's order.
                var availableServers = new ServerConfiguration[knownServers.Count];
                for (int serverNumber = 0; serverNumber < knownServers.Count; serverNumber++)
                {
                    availableServers[serverNumber] = knownServers[serverNumber];
                }

                return availableServers;
            }

            return new ServerConfiguration[0];
        }
    }
}
