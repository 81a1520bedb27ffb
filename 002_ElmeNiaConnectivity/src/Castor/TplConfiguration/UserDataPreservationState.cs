namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    /// <summary>
    /// User data preservation state.
    /// </summary>
    public enum UserDataPreservationState
    {
        /// <summary>
        /// User data is not preserved and refurbishing is recommended.
        /// </summary>
        UserDataNotPreservedRefurbishRecommended,

        /// <summary>
        /// User data is preserved and refurbishing is not recommended.
        /// </summary>
        UserDataPreservedRefurbishNotRecommended,

        /// <summary>
        /// User data is not preserved and refurbishing is not recommended.
        /// </summary>
        UserDataNotPreservedRefurbishNotRecommended
    }
}
