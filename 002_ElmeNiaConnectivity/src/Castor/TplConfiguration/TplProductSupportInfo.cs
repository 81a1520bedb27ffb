namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    /// <summary>
    /// What a product-support file says about one product type: whether it was read, the market
    /// name, platform, image, user data preservation and recovery case.
    /// </summary>
    public class TplProductSupportInfo
    {
        public TplProductSupportInfo(bool isValid, string productType, string marketName, DevicePlatform platform, TplProductImageInfo imageInfo, UserDataPreservationState userDataPreservation, RecoveryCase recoveryCase)
        {
            IsValid = isValid;
            ProductType = productType;
            MarketName = marketName;
            Platform = platform;
            ImageInfo = imageInfo;
            UserDataPreservation = userDataPreservation;
            RecoveryCase = recoveryCase;
        }

        public bool IsValid { get; private set; }

        public string ProductType { get; private set; }

        public string MarketName { get; private set; }

        public DevicePlatform Platform { get; private set; }

        public TplProductImageInfo ImageInfo { get; private set; }

        public UserDataPreservationState UserDataPreservation { get; private set; }

        public RecoveryCase RecoveryCase { get; private set; }
    }
}
