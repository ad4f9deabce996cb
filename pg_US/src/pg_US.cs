/*
 * Translates one word into pig latin while keeping its surrounding punctuation and its
 * capitalization. Leading and trailing punctuation is peeled off into a prefix and a suffix, the
 * remaining core is rewritten, and the three parts are joined again.
 */
using System;
using System.Linq;

namespace pg_US
{
    public static class pg_US
    {
        public static string LocalizeWord(string s)
        {
            string stripped = s,
                prefix = string.Empty,
                suffix = string.Empty;

            // This is also true for words with no cased letters. It sets the case of the ay ending,
            // so "HELLO" becomes "ELLOHAY".
            bool isupper = (s == s.ToUpperInvariant());
            string ayEnding = (isupper ? "AY" : "ay");
            // Words with no letters, such as "123" or "--", come back unchanged.
            if (s.All(c => !char.IsLetter(c)))
                return s;

            while (stripped.Length > 0 && char.IsPunctuation(stripped[0]))
            {
                prefix += stripped.Substring(0, 1);
                stripped = stripped.Substring(1);
            }

            // Characters are prepended to suffix, so trailing punctuation keeps its order, as in
            // "?!".
            while (stripped.Length > 0 && char.IsPunctuation(stripped[stripped.Length - 1]))
            {
                suffix = stripped.Substring(stripped.Length - 1) + suffix;
                stripped = stripped.Substring(0, stripped.Length - 1);
            }

            if (string.IsNullOrEmpty(stripped))
                return stripped;

            // Words that start with a vowel just gain the ending, so "Apple!" becomes "Appleay!".
            if ("AEIOUaeiou".Contains(stripped.Substring(0, 1)))
                return prefix + stripped + ayEnding + suffix;

            bool startsUpper = char.IsUpper(stripped[0]);
            if (startsUpper)
            {
                string first = stripped.Substring(0, 1);
                // Mixed-case words lose their leading capital here and regain it at the end, so
                // "Hello" becomes "ellohay" and then "Ellohay".
                if (!isupper) first = first.ToLowerInvariant();
                stripped = first + stripped.Substring(1);
            }

            string leading = string.Empty;
            // Only the ten vowel characters stop this loop, so "rhythm" moves whole and becomes
            // "rhythmay".
            while (stripped.Length > 0 && !"AEIOUaeiou".Contains(stripped.Substring(0, 1)))
            {
                leading += stripped.Substring(0, 1);
                stripped = stripped.Substring(1);
            }
            stripped = stripped + leading + ayEnding;
            if (startsUpper)
            {
                stripped = stripped.Substring(0, 1).ToUpperInvariant() +
                    stripped.Substring(1);
            }

            return prefix + stripped + suffix;
        }

    }
}
