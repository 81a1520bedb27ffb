/*
 * Declares a recovery contract with three operations (finding a device connection, starting
 * recovery from a data package with flashing settings, cancelling the connection search) and
 * events for connection found, progress, user action requests, completion and errors.
 */
using System;
using System.ComponentModel;
using Nokia.CareSuite.Connectivity;
using Nokia.CareSuite.DataPackages;
using ElmeNia.Connectivity.Castor.CustomEventArgs;

namespace ElmeNia.Connectivity.Castor
{
    public interface IRecover
    {
        event EventHandler RecoveryConnectionFound;
        event EventHandler<ProgressChangedEventArgs> RecoveryProgress;
        event EventHandler<ConnRecoveryUserActionRequestEventArgs> RecoveryUserActionRequest;
        event EventHandler RecoveryCompleted;
        event EventHandler<ConnRecoveryErroredEventArgs> RecoveryErrored;

        void Start(DataPackageInfo dataPackage, FlashingSettings settings);
        void FindConnection(IConnection connection);
        void CancelConnecting();
    }
}
