using System;

namespace Ixlerix.Flash
{
    /// <summary>
    /// Ixlerix flash sla challenge event arguments
    /// </summary>
    public class IxlerixFlashSlaChallengeEventArgs : EventArgs
    {
        public IxlerixFlashSlaChallengeEventArgs(byte[] randomNumberForChallenge)
        {
            // The array is stored by reference, so subscribers share the same buffer as the
            // sender.
            RandomNumberForChallenge = randomNumberForChallenge;
        }

        /// <summary>
        /// Gets phone random number that is needed to make response
        /// </summary>
        public byte[] RandomNumberForChallenge { get; private set; }
    }
}
