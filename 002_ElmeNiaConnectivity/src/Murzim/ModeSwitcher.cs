/*
 * Moves a device between its NCSD and UEFI modes and waits until the target mode reports ready.
 * ToUefiMode asks the NCSD side for a soft reset into the regular boot flow, and ToNcsdMode
 * reboots through the flash app; both then poll the matching IsReady once per second. While a
 * switch is in progress, a handler on ConnectionSelection reselects the connection that reappears
 * with the ID captured at construction. ToRecoveryMode accepts either mode and switches from NCSD
 * to UEFI when needed.
 */
using System;
using Nokia.CareSuite.Diagnostics;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.Murzim;
using Nokia.Murzim.Ncsd;
using Nokia.WindowsPhone8.Definitions.OperatingMode;
using Nokia.WindowsPhone8.Definitions.Uefi;
using Nokia.Murzim.Uefi.FlashApp;
using System.Threading;
using ElmeNia.Connectivity.Castor.Exceptions;
using ElmeNia.Connectivity.Castor;

namespace ElmeNia.Connectivity.Murzim
{
    public class ModeSwitcher
    {
        private readonly ConnectionSelection connectionSelection;
        private readonly Nokia.CareSuite.ProductAdaptation.IMurzimNcsd murzimNcsd;
        private readonly IMurzimUefi murzimUefi;
        private readonly string currentConnectionId;

        public ModeSwitcher(Nokia.CareSuite.ProductAdaptation.IMurzimNcsd murzimNcsd, IMurzimUefi murzimUefi, ConnectionSelection connectionSelection)
        {
            this.connectionSelection = connectionSelection;

            this.murzimNcsd = murzimNcsd;
            this.murzimUefi = murzimUefi;
            // Captured once, because the handler matches reconnections against this ID, so one
            // instance follows one device connection.
            this.currentConnectionId = murzimNcsd.ConnectionId;
        }

        public void ToUefiMode()
        {
            Nokia.Murzim.Ncsd.IMurzimNcsd murzimNcsdManager = null;
            try
            {
                murzimNcsdManager = Nokia.Murzim.Ncsd.MurzimNcsd.CreateInstance(murzimNcsd.GetConnection());
                murzimNcsdManager.Initialize();

                // Subscribed before the reset so the reconnect is not missed. The finally
                // unsubscribes on every path, which is harmless if this line was never reached.
                connectionSelection.ConnectionAdded += ConnectionSelectionConnectionAdded;

                murzimNcsdManager.SetDeviceMode(WindowsPhone8UefiStartFlag.RegularBootFlow, WindowsPhone8ResetMethod.SoftReset);

                WaitForUefiMode();
            }
            catch (Exception e)
            {
                Tracer<ModeSwitcher>.WriteError(e, "Couldn't switch to Uefi mode.");
                // Every failure, including the wait timeout, becomes
                // ConnUnableToSwitchModeException with the cause inside.
                throw new ConnUnableToSwitchModeException("Unable to switch to uefi mode", e);
            }
            finally
            {
                connectionSelection.ConnectionAdded -= ConnectionSelectionConnectionAdded;
                if (murzimNcsdManager != null)
                {
                    murzimNcsdManager.Release();
                }
            }
        }

        public void ToNcsdMode(IMurzimFlashApp murzimFlashApp)
        {
            try
            {
                connectionSelection.ConnectionAdded += ConnectionSelectionConnectionAdded;

                murzimFlashApp.Reboot();

                WaitForNcsdMode();
            }
            catch (Exception e)
            {
                Tracer<ModeSwitcher>.WriteError(e, "Couldn't switch to Ncsd mode.");
                throw new ConnUnableToSwitchModeException("Unable to switch to ncsd mode", e);
            }
            finally
            {
                connectionSelection.ConnectionAdded -= ConnectionSelectionConnectionAdded;
            }
        }

        public void ToRecoveryMode(uint timeout)
        {
            // Each try sleeps 500 ms, so timeout is roughly in seconds: 30 gives 60 tries, about
            // 30 s plus state-update time. checked makes a timeout above uint.MaxValue / 2 throw
            // OverflowException, and 0 throws ConnUnableToSwitchModeException at once.
            uint step = checked(timeout*2u);

            for (uint i = 0; i < step; i++)
            {
                // UEFI is tested first because it is already the target, so no switch is needed.
                if (IsInUefiMode())
                {
                    return;
                }

                if (IsInNcsdMode())
                {
                    ToUefiMode();
                    return;
                }

                Thread.Sleep(500);
            }

            throw new ConnUnableToSwitchModeException();
        }

        public void WaitForNcsdMode()
        {
            // 180 one-second polls give about three minutes before InvalidOperationException,
            // which ToNcsdMode wraps.
            const int testDurationInSeconds = 180;

            for (int i = 0; i < testDurationInSeconds; i++)
            {
                if (IsInNcsdMode())
                {
                    return;
                }

                Thread.Sleep(1000);
            }
            throw new InvalidOperationException("Wait for Ncsd mode change, timeouted.");
        }

        public void WaitForUefiMode()
        {
            // 120 one-second polls give about two minutes before timing out.
            const int testDurationInSeconds = 120;

            for (int i = 0; i < testDurationInSeconds; i++)
            {
                if (IsInUefiMode())
                {
                    return;
                }

                Thread.Sleep(1000);
            }
            throw new InvalidOperationException("Wait for Uefi mode change, timeouted.");
        }

        /// <summary>
        /// UpdateState refreshes the state before IsReady is read, so each poll sees the device's
        /// current state.
        /// </summary>
        private bool IsInNcsdMode()
        {
            murzimNcsd.UpdateState();
            return murzimNcsd.IsReady;
        }

        private bool IsInUefiMode()
        {
            murzimUefi.UpdateState();
            return murzimUefi.IsReady;
        }

        /// <summary>
        /// Connections with other IDs are ignored. An InvalidOperationException from
        /// SelectConnection is logged and dropped, so it does not escape into the code that raised
        /// the event.
        /// </summary>
        void ConnectionSelectionConnectionAdded(object sender, ConnectionSelectionEventArgs connectionSelectionEventArgs)
        {
            if (connectionSelectionEventArgs.Connection.ConnectionId == currentConnectionId)
            {
                try
                {
                    Tracer<ModeSwitcher>.WriteInformation("Selecting connection");
                    connectionSelection.SelectConnection(connectionSelectionEventArgs.Connection);
                }
                catch (InvalidOperationException e)
                {
                    Tracer<ModeSwitcher>.WriteInformation(e, "Ignoring exception because of suppressing events");
                }
            }
        }
    }
}
