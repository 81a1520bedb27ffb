namespace ElmeNia.Connectivity.Castor.FiReReport.DataProvider
{
    using System;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// The result codes (URI) a firmware server report gives for an operation, and their texts.
    /// </summary>
    public static class FiReUriData
    {
        /// <summary>
        /// What an operation ended with; the value is sent in the report as a number.
        /// </summary>
        public enum UriData
        {
            [Description("Firmware update successful")]
            FirmwareUpdateSuccessful,

            [Description("Firmware update successful after retry")]
            FirmwareUpdateSuccessfulWithRetry,

            [Description("Automatic driver update disabling failed")]
            AutomaticDriverUpdateDisablingFailed,

            [Description("Adding variant packages location to Product API search path failed")]
            AddVariantPackagesLocationToProductApiSearchPathFails,

            [Description("Firmware update start failed")]
            FirmwareUpdateStartFailed,

            [Description("Cannot set flash programmer search path")]
            CanNotSetFlashProgrammerSearchPath,

            [Description("Programming phone failed")]
            ProgrammingPhoneFailed,

            [Description("Finalizing the programming failed")]
            FinalizingTheProgrammingFailed,

            [Description("Changing device mode failed")]
            ChangingDeviceModeFailed,

            [Description("Device does not support secure flashing")]
            DeviceDoesntSupportSecureFlashing,

            [Description("Software update aborted by user from memory card dialog")]
            SoftwareUpdateAbortedByUserFromMemoryCardDialog,

            [Description("Dead phone detection failed")]
            DeadPhoneDetectionFailed,

            [Description("Recovery flashing failed")]
            RecoveryFlashingFailed,

            [Description("Recovery flashing aborted by user")]
            RecoveryFlashingAbortedByUser
        }

        /// <summary>
        /// The text of a result code; the value's name when it has none.
        /// </summary>
        public static string Description(UriData uriData)
        {
            FieldInfo field = typeof(UriData).GetField(uriData.ToString());
            var description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description != null ? description.Description : uriData.ToString();
        }
    }
}
