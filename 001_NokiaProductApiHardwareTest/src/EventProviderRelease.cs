namespace Nokia.ProductApi.HardwareTest
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The release every event provider's Finalize does on its own connection point and sink list.
    /// </summary>
    internal static class EventProviderRelease
    {
        /// <summary>
        /// Unadvises each sink by the cookie its helper keeps, then releases the connection point.
        /// Nothing happens when the provider never connected.
        /// </summary>
        internal static void Release(IConnectionPoint connectionPoint, IList sinkHelpers, Func<object, int> cookieOf)
        {
            if (connectionPoint == null)
            {
                return;
            }
            if (sinkHelpers != null)
            {
                foreach (object helper in sinkHelpers)
                {
                    try
                    {
                        connectionPoint.Unadvise(cookieOf(helper));
                    }
                    catch (COMException)
                    {
                        // The source is gone already (the phone was unplugged): nothing is left to detach.
                    }
                }
            }
            // Only a runtime callable wrapper holds a COM reference to give back.
            if (Marshal.IsComObject(connectionPoint))
            {
                Marshal.ReleaseComObject(connectionPoint);
            }
        }
    }
}
