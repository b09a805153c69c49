/*
 * Maps NodeType values to single database characters and back. ToChar and FromChar round-trip
 * Institution, Avdeling, Post and Other, while FromString passes only the first character of its
 * string to FromChar.
 */
using System;


namespace FM.Common.DataModel
{
    /// <summary>
    /// Enum Description                Database Value
    ///---------------------------    ----------------
    /// Unknown                        ' ' -- DO NOT USE
    /// Avdeling/Divisjon              A
    /// Institusjon                    I
    /// Post/Seksjon/Stilling          P
    /// Annet                          O
    /// </summary>
    public static class NodeTypeConverter
    {
        private const char Institution = 'I';
        private const char Avdeling = 'A';
        private const char Post = 'P';
        private const char Other = 'O';

        public static char ToChar(NodeType type)
        {
            // Any NodeType value without a case below falls through and yields this space
            // character.
            char returnValue = ' ';

            switch (type)
            {
                case NodeType.Institution:
                    returnValue = Institution;
                    break;
                case NodeType.Avdeling:
                    returnValue = Avdeling;
                    break;
                case NodeType.Post:
                    returnValue = Post;
                    break;
                case NodeType.Other:
                    returnValue = Other;
                    break;
            }

            return returnValue;
        }

        public static NodeType FromChar(char? typeChar)
        {
            NodeType returnValue = NodeType.Other; // we assume construction type other if we can't figure out what it is.

            // Null, a space, 'O' and any unmatched character all keep the Other default, so a
            // value that ToChar turns into a space comes back as Other, not as itself.
            switch (typeChar)
            {
                case Institution:
                    returnValue = NodeType.Institution;
                    break;

                case Avdeling:
                    returnValue = NodeType.Avdeling;
                    break;

                case Post:
                    returnValue = NodeType.Post;
                    break;
            }

            return returnValue;
        }

        public static NodeType FromString(string typeString)
        {
            // Only the first character counts, so "Avd" maps to Avdeling; a null string throws
            // NullReferenceException and an empty one IndexOutOfRangeException.
            return NodeTypeConverter.FromChar(typeString[0]);
        }
    }
}
