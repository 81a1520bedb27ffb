// Stand-in for Nokia.Enterprise's version comparison.
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Nokia.Enterprise
{
    public enum VersionComparisonResult
    {
        Equal,
        Lower,
        Higher,
        GreaterThanApplicationVersion
    }

    public static class VersionComparator
    {
        /// <summary>
        /// Compares the digit groups of two versions one by one, as numbers ("10.0.2" is Higher
        /// than "9.9"; a missing group counts as 0, so "1.0" is Equal to "1"): Lower when
        /// <paramref name="version"/> comes before <paramref name="otherVersion"/>.
        /// </summary>
        public static VersionComparisonResult Compare(string version, string otherVersion)
        {
            decimal[] left = Numbers(version);
            decimal[] right = Numbers(otherVersion);
            for (int i = 0; i < Math.Max(left.Length, right.Length); i++)
            {
                decimal a = i < left.Length ? left[i] : 0;
                decimal b = i < right.Length ? right[i] : 0;
                if (a != b)
                {
                    return a < b ? VersionComparisonResult.Lower : VersionComparisonResult.Higher;
                }
            }

            return VersionComparisonResult.Equal;
        }

        private static decimal[] Numbers(string version)
        {
            return Regex.Matches(version ?? string.Empty, @"\d{1,28}").Cast<Match>().Select(m => decimal.Parse(m.Value)).ToArray();
        }
    }
}
