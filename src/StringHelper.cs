/*
 * Substring helpers that clamp counts to the string's length instead of throwing.
 */
using System;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>
        /// Left("abc", 5) gives "abc"; Right("", 1) gives "" because the count clamps to 0.
        /// </summary>
        public static string Left(string s, int n) => s.Substring(0, Math.Min(n, s.Length));

        public static string Right(string s, int n) => s.Substring(s.Length - Math.Min(n, s.Length));

        /// <summary>
        /// Gives "" when start is missing or end does not follow it; "&lt;t&gt;b&lt;/t&gt;" between
        /// "&lt;t&gt;" and "&lt;/t&gt;" gives "b".
        /// </summary>
        public static string GetBetween(string s, string start, string end)
        {
            int from = s.IndexOf(start, StringComparison.Ordinal);
            if (from < 0)
                return "";
            from += start.Length;
            int to = s.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : s.Substring(from, to - from);
        }
    }
}
