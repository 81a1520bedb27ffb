namespace ElmeNia.Connectivity.Castor.AduDisabler
{
    using System.Runtime.CompilerServices;
    using System.Threading;
    using Nokia.CareSuite.Diagnostics;

    /// <summary>
    /// Counts nested Disable calls so the service is paused once and resumed only when the last
    /// user calls Enable.
    /// </summary>
    public static class AduDisabler
    {
        /// <summary>
        /// Name of ADU service
        /// </summary>
        private const string ServiceName = "ADUServiceNSRT";

        /// <summary>
        /// Number of active processes requiring disabling ADU
        /// </summary>
        private static int counter;

        /// <summary>
        /// Control code for disabling Windows service
        /// </summary>
        private const uint DisableWindowsService = 217;

        /// <summary>
        /// Control code for enabling Windows service
        /// </summary>
        private const uint EnableWindowsService = 218;

        /// <summary>
        /// Disables ADU service. This call must done by NSRT before FW or RF flashing.
        /// Note that a counter is used to keep track how many processes have disabled ADU.
        /// This counter must match with the call to Enable method. The service is disabled
        /// when first process disables it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool Disable()
        {
            // Disable and Enable run one at a time, so the check and the step that follows it
            // cannot interleave with another caller's.
            if (counter > 0)
            {
                // Just increment counter for current process
                Interlocked.Increment(ref counter);
                
                Tracer<AduDisablerTrace>.WriteInformation("ADU already disabled");
            }
            else
            {
                try
                {
                    // The counter is raised only after the service call succeeds. A failed disable
                    // leaves the count at zero, so the next call tries again.
                    ServiceController.ControlService(ServiceName, DisableWindowsService);

                    // Increment counter for current process
                    Interlocked.Increment(ref counter);
                    
                    Tracer<AduDisablerTrace>.WriteInformation("ADU disabled");
                }
                catch (System.Exception e)
                {
                    Tracer<AduDisablerTrace>.WriteWarning(e, "Error disabling ADU");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Enables ADU service.  This call must done by NSRT when user quits NSRT 
        /// after flashing of FW or RF. Please note that a counter is used to keep
        /// track how many processes have disabled ADU. This counter must match 
        /// with the call to Disable method. The service is enabled only after 
        /// all processes have re-enabled it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Enable()
        {
            // Enable must always follow a successful Disable. An unmatched Enable throws rather
            // than driving the count below zero.
            if (counter == 0)
            {
                throw new System.InvalidOperationException("Attempt to enable ADU that was not disabled");
            }

            // Don't enable if other processes still want to have it disabled
            if (counter > 1)
            {
                // Just decrement counter for current process
                Interlocked.Decrement(ref counter);
                
                Tracer<AduDisablerTrace>.WriteInformation("ADU not enabled");
            }
            else
            {
                try
                {
                    // The last holder resumes the service. If that call throws, the counter stays
                    // at 1, so a later Enable retries.
                    ServiceController.ControlService(ServiceName, EnableWindowsService);

                    // Decrement counter for current process
                    Interlocked.Decrement(ref counter);
                    
                    Tracer<AduDisablerTrace>.WriteInformation("ADU enabled");
                }
                catch(System.Exception e)
                {
                    Tracer<AduDisablerTrace>.WriteWarning(e, "Error enabling ADU");
                }
            }
        }
    }

    /// <summary>
    /// Trace category for ADU disabling.
    /// </summary>
    internal abstract class AduDisablerTrace
    {
        /// <summary>
        /// Never instantiated; it exists only as a generic argument that names this trace category.
        /// </summary>
        protected AduDisablerTrace()
        {
        }
    }
}
