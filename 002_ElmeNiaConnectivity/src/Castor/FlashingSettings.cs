namespace ElmeNia.Connectivity.Castor
{
    /// <summary>
    /// How a recovery flashes the phone: as a refurbish, as an alternate (USB host copy) software
    /// update, or as a plain recovery, with or without the boot ROM.
    /// </summary>
    public class FlashingSettings
    {
        private readonly bool refurbish;
        private readonly bool alternateSoftwareUpdate;
        private readonly bool bootRomFlash;

        public FlashingSettings(bool refurbish, bool alternateSoftwareUpdate, bool bootRomFlash)
        {
            this.refurbish = refurbish;
            this.alternateSoftwareUpdate = alternateSoftwareUpdate;
            this.bootRomFlash = bootRomFlash;
        }

        public bool IsRefurbish()
        {
            return refurbish;
        }

        public bool IsAlternateSoftwareUpdate()
        {
            return alternateSoftwareUpdate;
        }

        public bool BootRomFlashEnabled()
        {
            return bootRomFlash;
        }
    }
}
