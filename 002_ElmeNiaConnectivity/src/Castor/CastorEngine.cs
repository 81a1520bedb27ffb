namespace ElmeNia.Connectivity.Castor
{
    #region Directives

    #region Library

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading;
    using FuseLib;
    using Nokia.CareSuite.Applications;
    using Nokia.CareSuite.Connectivity;
    using Nokia.CareSuite.DataPackages;
    using Nokia.CareSuite.Diagnostics;
    using Nokia.CareSuite.FiRe;
    using ElmeNia.Connectivity.Castor.Firmware;
    using ElmeNia.Connectivity.Castor.FireServer;
    using ElmeNia.Connectivity.Castor.FiReReport.Sender;
    using ElmeNia.Connectivity.Castor.Proxy;
    using ElmeNia.FiReReporting;
    #endregion

    #region Nokia.Connectivity

    using ElmeNia.Connectivity.Castor.TplConfiguration;

    #endregion
    #endregion

    /// <summary>
    /// CastorEngine class.
    /// </summary>
    public sealed class CastorEngine : TraceListener
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CastorEngine"/> class.
        /// </summary>
        public CastorEngine()
        {
            // SystemHelper is static, so every new engine replaces the helper shared by all
            // instances.
            SystemHelper = new SystemHelperNativeMethods();
        }

        /// <summary>
        /// Gets or sets the connection selection.
        /// </summary>
        /// <value>
        /// The connection selection.
        /// </value>
        public ConnectionSelection ConnectionSelection { get; private set; }

        /// <summary>
        /// Gets or sets the download manager.
        /// </summary>
        /// <value>
        /// The download manager.
        /// </value>
        public FireDownloadManager DownloadManager { get; private set; }

        /// <summary>
        /// Gets or sets the proxy settings.
        /// </summary>
        /// <value>
        /// The proxy settings.
        /// </value>
        public ProxySettingsManager ProxySettingsManager { get; private set; }

        /// <summary>
        /// Gets or sets the fire configurator.
        /// </summary>
        /// <value>
        /// The fire configurator.
        /// </value>
        public FireConfigurator FireConfigurator { get; private set; }

        /// <summary>
        /// Gets or sets the firmware repository manager.
        /// </summary>
        /// <value>
        /// The firmware repository manager.
        /// </value>
        public FirmwareRepositoryManager FirmwareRepositoryManager { get; private set; }

        /// <summary>
        /// Gets or sets the support information provider.
        /// </summary>
        /// <value>
        /// The support information provider.
        /// </value>
        public TplProductSupportInfoProvider TplProductSupportInfoProvider { get; private set; }

        /// <summary>
        /// Gets or sets the fi re report sender.
        /// </summary>
        /// <value>
        /// The fi re report sender.
        /// </value>
        public FiReReportSender FiReReportSender { get; private set; }

        /// <summary>
        /// Gets or sets the selected product.
        /// </summary>
        /// <value>
        /// The selected product.
        /// </value>
        public SelectedProduct SelectedProduct { get; private set; }

        /// <summary>
        /// Gets the recovery.
        /// </summary>
        /// <value>
        /// The recovery.
        /// </value>
        public IRecover MurzimRecovery
        {
            // Before Start has run, MurzimProduct is null and reading this property throws
            // NullReferenceException.
            get { return this.MurzimProduct.RecoveryInterface(); }
        }

        /// <summary>
        /// Gets or sets the system helper.
        /// Helps to get the system information.
        /// </summary>
        /// <value>
        /// The system helper.
        /// </value>
        private static ISystemHelper SystemHelper { get; set; }

        /// <summary>
        /// Gets or sets the connection manager.
        /// </summary>
        /// <value>
        /// The connection manager.
        /// </value>
        private ConnectionManager ConnectionManager { get; set; }

        /// <summary>
        /// Gets or sets the selected connection.
        /// </summary>
        /// <value>
        /// The selected connection.
        /// </value>
        private SelectedConnection SelectedConnection { get; set; }

        /// <summary>
        /// Gets or sets the fuse connectivity.
        /// Fuse connection class.
        /// </summary>
        /// <value>
        /// The fuse connectivity.
        /// </value>
        private FuseConnectivity FuseConnectivity { get; set; }

        /// <summary>
        /// Gets or sets the Murzim product.
        /// Murzim product.
        /// </summary>
        /// <value>
        /// The Murzim product.
        /// </value>
        private MurzimProduct MurzimProduct { get; set; }   
 
        /// <summary>
        /// Gets or sets the papi version.
        /// </summary>
        /// <value>
        /// The papi version.
        /// </value>
        public String PapiVersion { get; set; }

        /// <summary>
        /// Gets or sets the fuse version.
        /// </summary>
        /// <value>
        /// The fuse version.
        /// </value>
        public String FuseVersion { get; set; }

        /// <summary>
        /// Gets or sets the fup version.
        /// </summary>
        /// <value>
        /// The fup version.
        /// </value>
        public String FupVersion { get; set; }

        /// <summary>
        /// When overridden in a derived class, writes the specified message.
        /// </summary>
        /// <param name="message">
        /// A message to write.
        /// </param>
        public override void Write(string message)
        {
            // Both Write and WriteLine go to the same tracer call, so the line terminator that
            // WriteLine adds is not kept.
            Tracer<CastorEngine>.WriteInformation(message);
        }

        /// <summary>
        /// When overridden in a derived class, writes the specified message followed by a line terminator.
        /// </summary>
        /// <param name="message">
        /// A message to write.
        /// </param>
        public override void WriteLine(string message)
        {
            Tracer<CastorEngine>.WriteInformation(message);
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            Tracer<CastorEngine>.WriteInformation("Starting CastorEngine");

            AppDomain.CurrentDomain.UnhandledException += HandleCurrentDomainUnhandledException;
            // Must be subscribed before RunInternal, because this handler fills FuseVersion as
            // FuseULib loads, and CheckFuseVersion compares against that value right after
            // InitializeFuse.
            AppDomain.CurrentDomain.AssemblyLoad += this.HandleCurrentDomainAssemblyLoad;

            this.RunInternal();
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            Tracer<CastorEngine>.WriteInformation("Stopping CastorEngine");
            // Start subscribes these again.
            AppDomain.CurrentDomain.UnhandledException -= HandleCurrentDomainUnhandledException;
            AppDomain.CurrentDomain.AssemblyLoad -= this.HandleCurrentDomainAssemblyLoad;
            // Each part is disposed only if it was created, so Stop can run after a startup that
            // failed partway. ConnectionManager is disposed before Fuse, which the connectivities
            // were built on.
            if (this.ConnectionManager != null)
            {
                Tracer<CastorEngine>.WriteInformation("Disposing Connection Manager");
                this.ConnectionManager.Dispose();
            }

            if (this.FuseConnectivity != null)
            {
                Tracer<CastorEngine>.WriteInformation("Disposing Fuse");
                this.FuseConnectivity.Dispose();
            }

            Tracer<CastorEngine>.WriteInformation("CastorEngine is stopped");
        }

        /// <summary>
        /// Handles the <see cref="E:System.AppDomain.UnhandledException" /> event.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="args">
        /// The instance containing the event data.
        /// </param>
        private static void HandleCurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            // This only logs; the runtime goes on with termination after the handler returns.
            Tracer<CastorEngine>.WriteError((Exception)args.ExceptionObject, "Application is being terminated due to unhandled exception.");
        }

        /// <summary>
        /// Handles the <see cref="E:System.AppDomain.AssemblyLoad" /> event.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="args">
        /// The instance containing the event data.
        /// </param>
        private void HandleCurrentDomainAssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            if (string.IsNullOrEmpty(this.FupVersion) && args.LoadedAssembly.GetName().Name.Contains("FuseULib"))
            {
                // This value is what CheckFuseVersion compares the loader's version against.
                this.FuseVersion = args.LoadedAssembly.GetName().Version.ToString();
            }

            Tracer<CastorEngine>.WriteInformation("Assembly '{0}' has been loaded.", args.LoadedAssembly.FullName);
        }
     
        private void RunInternal()
        {   
            // The result is only logged; startup goes on whether or not the service process
            // exists.
            this.CheckIfFuseServiceIsRunning();
            this.InitializeFuse();
            // Runs after InitializeFuse so that loading Fuse has had the chance to pull in
            // FuseULib and set FuseVersion.
            this.CheckFuseVersion();
            this.InitializeConnectivity();

            // Must exist before InitializeFireDependentComponents, which hands it to
            // FireConfigurator.
            this.ProxySettingsManager = new ProxySettingsManager();

            ApplicationInfo applicationInfo = this.CreateApplicationInfo();
            this.InitializeFireDependentComponents(applicationInfo);

            // Every product connection and the ConnectionSelection take this object, so it has to
            // be created before either.
            this.SelectedConnection = new SelectedConnection();

            // Must run before InitializeSelectedProduct. InitializeMurzimProduct reads
            // ConnectionSelection, which would still be null if this order were swapped.
            this.InitializeConnectionSelection();
            this.InitializeSelectedProduct();
        }

        private void CheckIfFuseServiceIsRunning()
        {
            // A match is looked up by process name only, without the extension.
            Process[] processes = Process.GetProcessesByName("FuseService");
            if (processes.Length > 0)
            {
                Tracer<CastorEngine>.WriteInformation("Fuse Service is already running.");
            }
        }

        private void InitializeFuse()
        {
            Tracer<CastorEngine>.WriteInformation("Initializing Fuse connectivity.");
            this.FuseConnectivity = new FuseConnectivity();

            const int RetriesCount = 4;

            for (int i = 0; i < RetriesCount; i++)
            {
                try
                {
                    this.FuseConnectivity.LoadFuse();
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    Tracer<CastorEngine>.WriteError("Initializing Fuse failed, attempt:" + i + " ; message: " + ex.Message);
                    Thread.Sleep(500);
                    // Only the fourth failed attempt rethrows, so a COM failure on attempts one to
                    // three is logged and retried. Any exception other than COMException is not
                    // caught here and ends startup at once.
                    if (i + 1 == RetriesCount)
                    {
                        throw;
                    }

                    continue;
                }

                // Reached only when LoadFuse returns without throwing; this leaves the loop after
                // the first successful load.
                break;
            }
        }
        private void CheckFuseVersion()
        {
            try
            {
                FuseLoader loader = new FuseLoaderClass();
                string version = ((IFuseLoader)loader).FuseVersion;
                Tracer<CastorEngine>.WriteInformation("Fuse version {0}", version);
                // If FuseULib was never seen loading, FuseVersion is still null. CompareOrdinal
                // then returns nonzero for any non-null version, so only the warning is written
                // and startup goes on.
                if (string.CompareOrdinal(version, this.FuseVersion) != 0)
                {
                    Tracer<CastorEngine>.WriteWarning("Fuse and FuseULib versions are different");
                }

                // The COM reference is released only when no exception was thrown before this
                // point. Any failure in the version check is logged and swallowed, so a mismatch
                // or an error never stops startup.
                if (System.Runtime.InteropServices.Marshal.IsComObject(loader))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(loader);
                }
            }
            catch (Exception ex)
            {
                Tracer<CastorEngine>.WriteError(ex);
            }
        }

        private void InitializeConnectivity()
        {
            Tracer<CastorEngine>.WriteInformation("Initializing connectivity");
            NccdConnectivity nccdConnectivity = this.InitializeNccdConnectivity();
            Wp7Connectivity wezenConnectivity = this.InitializeWezenConnectivity();
            Wp8Connectivity murzimConnectivity = this.InitializeMurzimConnectivity();
            // The manager receives the connectivities in the order NCCD, Wp7, Wp8, whatever order
            // they were created in above.
            this.InitializeConnectionManager(murzimConnectivity, wezenConnectivity, nccdConnectivity);
        }

        private NccdConnectivity InitializeNccdConnectivity()
        {
            var belaConnectivity = new NccdConnectivity(this.FuseConnectivity, new DefaultNccdConnectivityFilter());
            belaConnectivity.Initialize();

            return belaConnectivity;
        }

        private Wp7Connectivity InitializeWezenConnectivity()
        {
            var wezenConnectivity = new Wp7Connectivity(this.FuseConnectivity, new DefaultWp7ConnectivityFilter());
            wezenConnectivity.Initialize();

            return wezenConnectivity;
        }

        private Wp8Connectivity InitializeMurzimConnectivity()
        {
            var murzimConnectivity = new Wp8Connectivity(this.FuseConnectivity, new DefaultWp8ConnectivityFilter());
            murzimConnectivity.Initialize();

            return murzimConnectivity;
        }

        private void InitializeFireDependentComponents(ApplicationInfo applicationInfo)
        {
            var fireManager = new FiReManager();
            this.DownloadManager = new FireDownloadManager(fireManager, applicationInfo);

            this.FireConfigurator = new FireConfigurator(fireManager, this.ProxySettingsManager);
            // Runs before the reporting, repository and download parts use the shared FiReManager,
            // so its connection is configured with the proxy settings first.
            this.FireConfigurator.InitialConfigureFireConnection();

            this.InitializeFireReporting(applicationInfo, fireManager);

            // All FiRe parts share the single fireManager created above rather than each owning
            // its own.
            this.FirmwareRepositoryManager = new FirmwareRepositoryManager(fireManager, applicationInfo);
            this.FirmwareRepositoryManager.InitializeFirmwareRepository();

            this.TplProductSupportInfoProvider = new TplProductSupportInfoProvider();
        }

        private void InitializeFireReporting(ApplicationInfo applicationInfo, FiReManager fireManager)
        {
            var fiReReporting = new FiReReporting(fireManager, applicationInfo);
            this.FiReReportSender = new FiReReportSender(fiReReporting);
        }


        private void InitializeSelectedProduct()
        {
            var dataPackage = new DataPackage();

            PapiProduct papiProduct = this.InitializePapiProduct(dataPackage);
            WezenProduct wezenProduct = this.InitializeWezenProduct(dataPackage);
            // Stored in a field because MurzimRecovery reads it later; the other two products are
            // reachable only through SelectedProduct.
            this.MurzimProduct = this.InitializeMurzimProduct(dataPackage);

            var selectedProduct = new SelectedProduct();
            // The list order is PAPI, Wezen, Murzim.
            selectedProduct.Initialize(new List<IProduct>
                                           {
                                               papiProduct,
                                               wezenProduct,
                                               this.MurzimProduct
                                           });

            this.SelectedProduct = selectedProduct;
        }

        private MurzimProduct InitializeMurzimProduct(DataPackage dataPackage)
        {
            var murzimNcsdConnection = new MurzimNcsdConnection(this.SelectedConnection);
            murzimNcsdConnection.Initialize();

            var murzimUefiConnection = new MurzimUefiConnection(this.SelectedConnection);
            murzimUefiConnection.Initialize();

            var murzimLabelConnection = new MurzimLabelConnection(this.SelectedConnection);
            murzimLabelConnection.Initialize();

            var murzimNcsd = new Nokia.CareSuite.ProductAdaptation.MurzimNcsd(murzimNcsdConnection, dataPackage);
            murzimNcsd.Initialize();

            var murzimUefi = new Nokia.CareSuite.ProductAdaptation.MurzimUefi(murzimUefiConnection, dataPackage);
            murzimUefi.Initialize();

            // Takes ConnectionSelection, which InitializeConnectionSelection must already have
            // set.
            return new MurzimProduct(murzimNcsd, murzimUefi, this.ConnectionSelection);
        }

        private WezenProduct InitializeWezenProduct(DataPackage dataPackage)
        {
            var wezenConnection = new WezenConnection(this.SelectedConnection);
            wezenConnection.Initialize();

            var wezen = new Nokia.CareSuite.ProductAdaptation.Wezen(wezenConnection, dataPackage);

            wezen.Initialize();

            return new WezenProduct(wezen);
        }

        private PapiProduct InitializePapiProduct(DataPackage dataPackage)
        {
            var papiConnection = new PapiConnection(this.SelectedConnection);
            papiConnection.Initialize();

            var papi = new Nokia.CareSuite.ProductAdaptation.Papi(papiConnection, dataPackage);

            string papiPath = SystemHelper.GetRegistryValue("Software\\Nokia\\ElmeNia", "PapiPath");
            Tracer<CastorEngine>.WriteInformation("Using PAPI from {0}", papiPath);
            papi.Initialize(papiPath);
            // Products that do not implement ITaReleaseInformation leave PapiVersion unset and log
            // nothing about their version.
            Nokia.ProductApi.Utility.ITaReleaseInformation releaseInfo = papi.GetProduct() as Nokia.ProductApi.Utility.ITaReleaseInformation;
            if (releaseInfo != null)
            {
                this.PapiVersion = releaseInfo.Version;
                Tracer<CastorEngine>.WriteInformation("{0} version {1}", releaseInfo.Name, releaseInfo.Version);
            }

            var papiProduct = new PapiProduct(papi);
            
            string flashDir = SystemHelper.GetRegistryValue("Software\\Nokia Mobile Phones\\TssShared\\Common\\FlashUpdate_VALSATOR", "FlashDir");
            string fupVersion = SystemHelper.GetRegistryValue("Software\\Nokia Mobile Phones\\TssShared\\Common\\FlashUpdate_VALSATOR", "FlashVersion");

            // FupVersion is set here, late in startup. Before this point it is still empty when
            // assemblies load, which the assembly-load handler checks.
            this.FupVersion = fupVersion;
            Tracer<CastorEngine>.WriteInformation("FlashUpdate version {0}", fupVersion);
            papiProduct.Initialize(flashDir);

            return papiProduct;
        }

        private void InitializeConnectionSelection()
        {
            this.ConnectionSelection = new ConnectionSelection(this.ConnectionManager, this.SelectedConnection, this.SelectedConnection);
        }

        private void InitializeConnectionManager(Wp8Connectivity murzimConnectivity, Wp7Connectivity wezenConnectivity, NccdConnectivity nccdConnectivity)
        {
            this.ConnectionManager = new ConnectionManager();
            this.ConnectionManager.Initialize(new List<IConnectivity>
                                                  {
                                                      nccdConnectivity,
                                                      wezenConnectivity,
                                                      murzimConnectivity
                                                  });
        }

        private ApplicationInfo CreateApplicationInfo()
        {
            Tracer<CastorEngine>.WriteInformation("Retrieving application information.");
            // Uses the entry assembly, so name, version and path describe the host executable
            // rather than this library.
            var applicationInfo = ApplicationInfo.FromAssembly(Assembly.GetEntryAssembly());
            Tracer<CastorEngine>.WriteInformation("Application information have been retrieved.");
            Tracer<CastorEngine>.WriteInformation("Application is '{0}', version {1}, startup path '{2}'.", applicationInfo.ApplicationDisplayName, applicationInfo.ApplicationVersion, applicationInfo.ApplicationAssemblyFilePath);
            return applicationInfo;
        }
    }
}
