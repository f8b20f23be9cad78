/*
 * Copies a native CStringW's characters into a new managed string for the wrappers.
 */
using System;

namespace GeneratedClasses
{
    // Converts native strings to managed strings
    internal static unsafe class InteropStrings
    {
        internal static string ToManagedString(ATL.CStringW* value)
        {
            uint length = (uint)value->GetLength();
            char* chars = value->GetString();
            // The string constructor takes an int count, so longer lengths throw here instead of
            // being truncated by the cast.
            if (length > int.MaxValue)
            {
                throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
            }
            return new string(chars, 0, (int)length);
        }
    }
}
