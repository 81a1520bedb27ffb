using System.ComponentModel;

namespace ElmeNia.Connectivity.Castor.CustomEventArgs
{
    /// <summary>
    /// Provides data for the progress changed events.
    /// </summary>
    public class ConnProgressEventArgs : ProgressChangedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnProgressEventArgs"/> class.
        /// </summary>
        /// <param name="progress">The progress counter.</param>
        public ConnProgressEventArgs(int progress) 
            : base(progress, null)
        {
        }
    }
}
