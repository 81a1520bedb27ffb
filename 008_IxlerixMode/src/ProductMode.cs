namespace Ixlerix.Mode
{
    /// <summary>
    /// Values must stay 0 and 1, matching the EBOT digits used by the commands and the replies.
    /// </summary>
    public enum ProductMode
    {
        /// <summary>
        /// normal mode
        /// </summary>
        Normal = 1,
        /// <summary>
        /// local/bench top check mode
        /// </summary>
        Local = 0
    }
}
