namespace ElmeNia.Connectivity.Murzim
{
    using System;
    using System.Runtime.InteropServices;
    using FuseLib;
    using Nokia.CareSuite.Diagnostics;

    /// <summary>
    /// Murzim recovery connection manager.
    /// <para>
    /// This class is used to operate with the DTL connection layer usually using
    /// current device as the data source.
    /// </para>
    /// </summary>
    public sealed class MurzimRecoveryConnectionManager : IDisposable
    {
        /// <summary>
        /// Null until Initialize runs; both attach overloads dereference it, so Initialize must be
        /// called first.
        /// </summary>
        private ConnectionServices connectionServices;
        private Detection fuseDetection;

        /// <summary>
        /// Initializes a new instance of the MurzimRecoveryConnectionManager class.
        /// </summary>
        internal MurzimRecoveryConnectionManager() : this(new FuseLoaderClass())
        { 
        }

        /// <summary>
        /// Initializes a new instance of the MurzimRecoveryConnectionManager class.
        /// </summary>
        /// <param name="fuseLoader">The FuseLoader reference.</param>
        internal MurzimRecoveryConnectionManager(FuseLoader fuseLoader)
        {
            // Dispose releases this loader as a COM object, so the manager takes over its
            // lifetime, including one passed in by the caller.
            this.FuseLoader = fuseLoader;
        }

        /// <summary>
        /// A delegate used to ask user to engage with device.
        /// </summary>
        /// <returns>Returns true if continue attaching to device, false otherwise attaching will be stopped.</returns>
        public delegate bool UserInteraction();

        /// <summary>
        /// Gets FuseLoader object.
        /// </summary>
        public FuseLoader FuseLoader { get; private set; }

        /// <summary>
        /// Gets DtlConnection  object.
        /// </summary>
        public DtlConnection DtlConnection { get; private set; }

        /// <summary>
        /// Initialize FuseLoader object.
        /// </summary>
        public void Initialize()
        {
            // Both objects come from the same loader, so the loader must stay alive as long as
            // these are in use.
            this.connectionServices = (ConnectionServices)this.FuseLoader.CreateConnectionServices();
            this.fuseDetection = this.FuseLoader.CreateDetection();
        }

        /// <summary>
        /// Open DTL connection with a device.
        /// </summary>
        /// <returns>True - if succeeded, false if otherwise.</returns>
        public bool AttachToDtlConnectionWithStatePresent()
        {
            ConnectionIdentifiers connectionIdentifiers = this.connectionServices.ConnectionIdentifiers;

            // The identifier collection is indexed from 1, so the loop runs from 1 to Count
            // inclusive.
            for (int i = 1; i <= connectionIdentifiers.Count; ++i)
            {
                DtlConnectionIdentifier dtlConnectionIdentifier = connectionIdentifiers[i];
                // Any identifier whose friendly name contains "CU-4" is never probed or attached
                // to.
                if (!dtlConnectionIdentifier.FriendlyName.Contains("CU-4"))  // used to skip phoenix mobility device
                {
                    EnumDtlProductPresenceState productPresenceState = this.fuseDetection.ProductPresence.ReadProductPresence(dtlConnectionIdentifier);
                    // Only a booted device is attached; other presence states are passed over and
                    // the search goes on.
                    if (productPresenceState == EnumDtlProductPresenceState.edptPresenceBooted)
                    {
                        try
                        {
                            // A fresh connection object is created for each attach, after the
                            // one of an earlier attach is released, and the
                            // DtlConnection property is set before Attach runs. If Attach or
                            // ConnectToMedia throws, the property still holds the half-made
                            // object, and Dispose releases it later.
                            ReleaseComObject(this.DtlConnection);
                            this.DtlConnection = null;
                            this.DtlConnection = this.FuseLoader.CreateDtlConnection();
                            this.DtlConnection.Attach(dtlConnectionIdentifier);
                            this.DtlConnection.ConnectToMedia();
                        }
                        catch (Exception e)
                        {
                            Tracer<MurzimRecoveryConnectionManager>.WriteError(e);
                            return false;
                        }

                        // Stops at the first booted device that attaches; later identifiers are
                        // never tried.
                        return true;
                    }
                }
            }

            // Reached when no identifier is booted, or every one was skipped by the name filter.
            return false;
        }

        /// <summary>
        /// Open DTL connection with a device.
        /// </summary>
        /// <param name="connectionId">Connection Id for device.</param>
        /// <returns>True - if succeeded, false if otherwise.</returns>
        public bool AttachToDtlConnectionWithStatePresent(string connectionId)
        {
            DtlConnectionIdentifier dtlConnectionIdentifier;
            try
            {
                // An unknown or badly formed id surfaces here as an exception; it is traced and
                // reported as false, not rethrown.
                dtlConnectionIdentifier = (DtlConnectionIdentifier)this.connectionServices.GetConnectionIdentifier(connectionId);
            }
            catch (Exception e)
            {
                Tracer<MurzimRecoveryConnectionManager>.WriteError(e);
                return false;
            }

            EnumDtlProductPresenceState productPresenceState = this.fuseDetection.ProductPresence.ReadProductPresence(dtlConnectionIdentifier);
            // Same rule as the overload without an id: a device in any state other than booted
            // gives false and no connection is created.
            if (productPresenceState == EnumDtlProductPresenceState.edptPresenceBooted)
            {
                try
                {
                    ReleaseComObject(this.DtlConnection);
                    this.DtlConnection = null;
                    this.DtlConnection = this.FuseLoader.CreateDtlConnection();
                    this.DtlConnection.Attach(dtlConnectionIdentifier);
                    this.DtlConnection.ConnectToMedia();
                }
                catch (Exception e)
                {
                    Tracer<MurzimRecoveryConnectionManager>.WriteError(e);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Dispose DTL connection.
        /// </summary>
        public void Dispose()
        {
            // The connection is released first, then the objects that created it, and the loader
            // last.
            ReleaseComObject(this.DtlConnection);
            ReleaseComObject(this.fuseDetection);
            ReleaseComObject(this.connectionServices);
            ReleaseComObject(this.FuseLoader);
        }

        /// <summary>
        /// Helper method to release COM object, if they are NULL objects are skipped.
        /// </summary>
        /// <param name="o">Object to be released.</param>
        private static void ReleaseComObject(object o)
        {
            if (o != null)
            {
                if (Marshal.IsComObject(o))
                {
                    Marshal.ReleaseComObject(o);
                }
            }
        }
    }
}
