// Stand-in for Nokia.Enterprise's version comparison.
using System;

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
        public static VersionComparisonResult Compare(string version, string otherVersion)
        {
            throw new NotImplementedException("Version comparison comes with reports.");
        }
    }
}
