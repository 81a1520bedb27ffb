using System;

namespace ElmeNia.Connectivity.Papi
{
    public partial class PapiDeviceRecovery
    {
        /// <summary>
        /// Recovers the phone with the package; a failure is kept in the error field, which
        /// RaiseRecoveryCompleted reports.
        /// </summary>
        private void DoRecovery(Nokia.CareSuite.DataPackages.DataPackageInfo dataPackage, Castor.FlashingSettings settings)
        {
            this.error = new NotImplementedException("Recovering Papi phones comes with the flashing issue.");
        }
    }
}
