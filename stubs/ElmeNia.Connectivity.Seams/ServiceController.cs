// Stand-in for the seam through which AduDisabler reaches the Windows service manager (which is
// not here). Compiled into ElmeNia.Connectivity, next to AduDisabler.
using System;

namespace ElmeNia.Connectivity.Castor.AduDisabler
{
    internal static class ServiceController
    {
        /// <summary>Sends a control code to a Windows service.</summary>
        public static void ControlService(string serviceName, uint controlCode)
        {
            throw new NotImplementedException("The service manager stand-in comes with flashing.");
        }
    }
}
