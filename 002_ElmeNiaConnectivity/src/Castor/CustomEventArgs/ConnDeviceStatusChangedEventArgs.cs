using System;

namespace ElmeNia.Connectivity.Castor.CustomEventArgs
{
    /// <summary>
    /// Event arg that passes a user interaction message to the UI device status changed event
    /// </summary>
    public class ConnDeviceStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the text meant for the user when the device status changes.
        /// </summary>
        public ConnDeviceStatusChangedEventArgs(string userInteractionMessage)
        {
            this.Message = userInteractionMessage;
        }

        /// <summary>
        /// Set only in the constructor; the private setter keeps event handlers from changing the
        /// message.
        /// </summary>
        public string Message { get; private set; }
    }
}
