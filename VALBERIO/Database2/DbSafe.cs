/*
 * Builds sanitized names and quoted SQL text out of caller strings. Every method funnels through
 * Replace, a case-insensitive ordinal substitution loop. The first character list applies to every
 * name. The second list is applied only by the file-name methods. HasIllegalChar and
 * GetIllegalFileChar only inspect a string, while the Get and Remove methods return a rewritten
 * copy.
 */
using System;
using System.Linq;

namespace VALBERIO.Database2
{
    /// <summary>
    /// Makes names and values safe for database and data file names and for SQL text.
    /// </summary>
    public static class DbSafe
    {
        #region Constants

        /// <summary>
        /// Compared by DCDataFileDevice against the lower-cased last dot-separated part of a file
        /// name.
        /// </summary>
        public const string DB_EXT = "db";

        public const string DB_EXT_DOT = ".db";

        private static readonly char[] ILLEGAL_CHARS = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', ',', '%', '=', '@', '$', '+', '^' };
        /// <summary>
        /// These are rejected or replaced only in file names, on top of ILLEGAL_CHARS.
        /// </summary>
        private static readonly char[] FILE_ONLY_ILLEGAL_CHARS = new char[] { '#', '.', ' ' };

        #endregion

        #region Publics

        public static bool IsIllegalChar(char c)
        {
            return ILLEGAL_CHARS.Contains(c);
        }

        public static bool HasIllegalChar(string str)
        {
            foreach (char c in ILLEGAL_CHARS)
            {
                if (str.Contains(c))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The answer follows the order of the two lists, not position in the string: for "a.b:c"
        /// the result is ':' because ILLEGAL_CHARS is searched first. Returns '\0' when nothing
        /// matches.
        /// </summary>
        public static char GetIllegalFileChar(string str)
        {
            foreach (char c in ILLEGAL_CHARS)
            {
                if (str.Contains(c))
                    return c;
            }

            foreach (char c in FILE_ONLY_ILLEGAL_CHARS)
            {
                if (str.Contains(c))
                    return c;
            }

            return '\0';
        }

        public static string GetSafeString(string str)
        {
            foreach (char c in ILLEGAL_CHARS)
                str = Replace(str, c.ToString(), "_");

            return str;
        }

        public static string RemoveIllegalChar(string str)
        {
            foreach (char c in ILLEGAL_CHARS)
                str = Replace(str, c.ToString(), "");

            return str;
        }

        /// <summary>
        /// Both passes replace with "_", so "my file.db" becomes "my_file_db".
        /// </summary>
        public static string GetSafeFileString(string str)
        {
            foreach (char c in ILLEGAL_CHARS)
                str = Replace(str, c.ToString(), "_");

            foreach (char c in FILE_ONLY_ILLEGAL_CHARS)
                str = Replace(str, c.ToString(), "_");

            return str;
        }

        /// <summary>
        /// Wraps the value in double quotes and doubles each inner quote, so my"col becomes
        /// "my""col". A null value yields "" because Replace returns null and appending null adds
        /// nothing.
        /// </summary>
        public static string GetSafeIdentifier(string val)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
            return sb.Append(Replace(val, "\"", "\"\"")).Append("\"").ToString();
        }

        /// <summary>
        /// Same scheme with single quotes: O'Neil becomes 'O''Neil'.
        /// </summary>
        public static string GetSafeStringLiteral(string val)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("'");
            return sb.Append(Replace(val, "'", "''")).Append("'").ToString();
        }

        /// <summary>
        /// Returns null for null input and the input unchanged for a null or empty pattern.
        /// Otherwise it copies each gap before a match and then the replacement.
        /// </summary>
        public static string Replace(string original, string pattern, string replacement)
        {
            if (original == null)
                return null;

            if (String.IsNullOrEmpty(pattern))
                return original;

            int startIndex = 0;
            int pLen = pattern.Length;

            int nextIndex = original.IndexOf(pattern, StringComparison.OrdinalIgnoreCase);

            // The capacity is only an initial size capped at 4096; the builder still grows for
            // longer results.
            System.Text.StringBuilder result =
                new System.Text.StringBuilder(Math.Min(4096, original.Length));

            // Trace "a/b/c" with "/"→"_": the first match is at 1, so "a_" is written and the scan
            // resumes at 2. The next match is at 3, giving "b_" and a resume at 4. No match
            // remains, so the tail "c" is added after the loop to give "a_b_c".
            while (nextIndex >= 0)
            {
                result.Append(original, startIndex, nextIndex - startIndex);
                result.Append(replacement);

                startIndex = nextIndex + pLen;
                nextIndex = original.IndexOf(pattern, startIndex, StringComparison.OrdinalIgnoreCase);
            }

            result.Append(original, startIndex, original.Length - startIndex);

            return result.ToString();
        }
        #endregion
    }
}
