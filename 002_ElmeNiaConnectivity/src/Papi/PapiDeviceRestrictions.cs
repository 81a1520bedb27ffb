/*
 * Checks whether a product type code is in a fixed list; recovery start options add the 512 bit
 * for listed types so optional files are skipped.
 */
using System.Collections.Generic;

namespace ElmeNia.Connectivity.Papi
{
    public static class PapiDeviceRestrictions
    {
        public static bool UnsupportedOptionalFilesDevices(string productType)
        {
            // Matching is exact and case-sensitive, so a null or unlisted code returns false.
            return RapidoDevices.Contains(productType);
        }

        static readonly IList<string> RapidoDevices = new List<string>()
        {
            "RM-504", "RM-505", "RM-506", "RM-507", "RM-534", "RM-551", "RM-552", "RM-554", "RM-555", "RM-559", "RM-588", "RM-594", "RM-684",
            "RM-333", "RM-334", "RM-335", "RM-348", "RM-349", "RM-350", "RM-373", "RM-412", "RM-413", "RM-435", "RM-465", "RM-468", "RM-484", "RM-485", "RM-486"
        };
    }
}
