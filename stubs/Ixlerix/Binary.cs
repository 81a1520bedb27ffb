// Stand-in for the Ixlerix byte helpers (Ixlerix.Utility.Binary): text to bytes and bytes to hex text.
using System;
using System.Text;

namespace Ixlerix.Utility
{
    public static class Binary
    {
        /// <summary>The ASCII bytes of a text command.</summary>
        public static byte[] ToArray(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        /// <summary>The bytes as comma-separated hex pairs, for the log.</summary>
        public static string ToString(byte[] data)
        {
            return data == null ? string.Empty : BitConverter.ToString(data).Replace("-", ",");
        }
    }
}
