/*
 * Splits one full-name string at spaces: the last word is the last name, and everything before it
 * is the first name.
 */
using System;
using System.Linq;

namespace FM.Common.Utilities
{
    public static class FormatName
    {
        public static string GetFirstName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;

            // Splits on single spaces, so a doubled space yields an empty part that is kept in the
            // join: "A  B C" gives first name "A  B".
            var names = name.Trim().Split(' ');
            int count = names.Count() - 1;
            var firstName = string.Join(" ", names, 0, count);
            
            // A one-word name leaves nothing before the last word, so the first name becomes ".";
            // "X" gives first "." and last "X".
            if (string.IsNullOrWhiteSpace(firstName))
                return ".";

            return firstName;
        }

        public static string GetLastName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;

            var names = name.Trim().Split(' ');
            if (!names.Any())
                return ".";
            return names.Last();
        }
    }
}
