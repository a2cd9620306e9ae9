/*
 * Escapes text for single-quoted SQL literals: null becomes empty, and backslashes and quotes are
 * doubled.
 */
using System;

namespace ValvoTo
{
    internal static class SqlText
    {
        internal static string Escape(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
