using System;

namespace Ixlerix.Flash
{
    /// <summary>
    /// Progress event argument
    /// </summary>
    public class IxlerixFlashProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Create progress event argument
        /// </summary>
        /// <param name="status">status</param>
        /// <param name="havePercentage">is there percentage</param>
        /// <param name="percentage">percentage</param>
        public IxlerixFlashProgressEventArgs(string status, bool havePercentage, byte percentage)
        {
            // Values are copied as given, so nothing checks that the percentage stays within 0 to
            // 100. When HavePercentage is false, ProgressPercentage should not be read as
            // progress.
            StatusText = status;
            HavePercentage = havePercentage;
            ProgressPercentage = percentage;
        }

        /// <summary>
        /// Status text
        /// </summary>
        public string StatusText { get; private set; }

        /// <summary>
        /// Progress percentage value
        /// </summary>
        public byte ProgressPercentage { get; private set; }

        /// <summary>
        /// Is there progress percentage
        /// </summary>
        public bool HavePercentage { get; private set; }
    }
}
