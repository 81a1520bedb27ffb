using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    /// <summary>
    /// Members carry EnumMember for data contract serialization, so renaming one changes its
    /// serialized value.
    /// </summary>
    public enum DevicePlatform
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        [EnumMember]
        Undefined,

        /// <summary>
        /// Symbian.
        /// </summary>
        [EnumMember]
        Symbian,

        /// <summary>
        /// S40.
        /// </summary>
        [EnumMember]
        S40,

        /// <summary>
        /// Maemo.
        /// </summary>
        [EnumMember]
        Maemo,

        /// <summary>
        /// MeeGo.
        /// </summary>
        [EnumMember]
        MeeGo,

        /// <summary>
        ///Windows Phone 7.
        /// </summary>
        [EnumMember]
        WinPhone7,

        /// <summary>
        ///Windows Phone 8.
        /// </summary>
        [EnumMember]
        WinPhone8
    }
}
