using System;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.CustomEventArgs;
using Nokia.CareSuite.DataPackages;
using Nokia.CareSuite.ProductAdaptation;

namespace ElmeNia.Connectivity.Wezen
{
    /// <summary>
    /// Flashes (refurbishes) a Wezen phone with a firmware package.
    /// </summary>
    public class WezenDeviceFlasher : IRefurbish
    {
        private readonly IWezen wezen;

        public WezenDeviceFlasher(IWezen wezen)
        {
            this.wezen = wezen;
        }

        public event EventHandler<ConnProgressEventArgs> FlashingProgressChanged;

        public event EventHandler<ConnFlashingCompletedEventArgs> FlashingCompleted;

        public event EventHandler<ConnUserActionRequestEventArgs> FlashingUserActionRequest;

        public event EventHandler<ConnDeviceStatusChangedEventArgs> FlashingDeviceStatusChanged;

        public void StartRefurbishAsync(DataPackageInfo dataPackage)
        {
            throw new NotImplementedException("Flashing Wezen phones comes with the flashing issue.");
        }
    }
}
