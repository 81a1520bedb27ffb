// Stand-in for the seam through which AduDisabler reaches the Windows service manager (which is
// not here). Compiled into ElmeNia.Connectivity, next to AduDisabler. It keeps the state of the
// services this PC has for the program (the automatic driver update service, running at start):
// control code 217 pauses a service, 218 resumes it; an unknown service or code throws.
using System;
using System.Collections.Generic;

namespace ElmeNia.Connectivity.Castor.AduDisabler
{
    public static class ServiceController
    {
        private const uint Pause = 217;
        private const uint Resume = 218;

        private static readonly Dictionary<string, bool> Paused =
            new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase) { { "ADUServiceNSRT", false } };

        /// <summary>Sends a control code to a Windows service.</summary>
        public static void ControlService(string serviceName, uint controlCode)
        {
            lock (Paused)
            {
                if (serviceName == null || !Paused.ContainsKey(serviceName))
                {
                    throw new InvalidOperationException("The service '" + serviceName + "' does not exist.");
                }

                if (controlCode != Pause && controlCode != Resume)
                {
                    throw new ArgumentOutOfRangeException("controlCode", controlCode, "The service does not accept this control code.");
                }

                Paused[serviceName] = controlCode == Pause;
            }
        }

        /// <summary>True while the service is paused.</summary>
        public static bool IsPaused(string serviceName)
        {
            lock (Paused)
            {
                return Paused[serviceName];
            }
        }
    }
}
