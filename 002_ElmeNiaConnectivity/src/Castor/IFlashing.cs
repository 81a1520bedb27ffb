/*
 * Declares four flashing events, for progress changes, completion, user action requests and device
 * status changes, which the interfaces that extend it inherit.
 */
using Nokia.CareSuite.Connectivity;
using ElmeNia.Connectivity.Castor.CustomEventArgs;

namespace ElmeNia.Connectivity.Castor
{
    public interface IFlashing
    {
        event System.EventHandler<ConnProgressEventArgs> FlashingProgressChanged;

        event System.EventHandler<ConnFlashingCompletedEventArgs> FlashingCompleted;

        event System.EventHandler<ConnUserActionRequestEventArgs> FlashingUserActionRequest;

        event System.EventHandler<ConnDeviceStatusChangedEventArgs> FlashingDeviceStatusChanged;
    }
}
