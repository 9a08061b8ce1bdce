/*
 * Replaces only the first occurrence of oldValue with newValue; without a match, s comes back
 * unchanged.
 */
using System;

public static class StringExtensionMethods {
    public static string ReplaceOnce(this string s, string oldValue, string newValue)
    {
        int startIndex = s.IndexOf(oldValue);
        if (startIndex != -1)
        {
            s = s.Remove(startIndex, oldValue.Length).Insert(startIndex, newValue);
        }
        return s;
    }
}
