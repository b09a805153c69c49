/*
 * Loads packaging names from an embedded text resource once, when the class is first used, and
 * turns them into one cached regex pattern string. Each non-empty line is lowercased and split on
 * whitespace into a token list. Utils.CreateWordListPattern combines all of these lists, and
 * PackagingPattern returns the stored result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace Sybevel
{
    internal static class PatternPackaging
    {
        private static List<List<string>> tokenizedPackagingNames;
        private static string packagingPattern;

        /// <summary>
        /// Order matters: the list must exist before reading fills it, and the pattern is built
        /// only after every line has been read.
        /// </summary>
        static PatternPackaging()
        {
            tokenizedPackagingNames = new List<List<string>>();
            ReadPackagingFile();
            packagingPattern = CreatePackagingPattern();
        }

        private static void ReadPackagingFile()
        {
            // Open the packaging list from the embedded resources
            Stream medikamentStream = Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("Sybevel.Resources.packaging.txt");

            // If the resource name is not found, the stream is null and this constructor throws,
            // which makes the type's initialization fail.
            StreamReader reader = new StreamReader(medikamentStream);

            String line = reader.ReadLine();

            while (line != null) {
                if (line.Length > 0)
                {
                    // Lowercasing here means the resulting pattern is built from lowercase words
                    // only.
                    line = line.ToLower();
                    tokenizedPackagingNames.Add(line.Split().ToList());
                }
                line = reader.ReadLine();
            }

            reader.Close();
        }

        private static string CreatePackagingPattern() {
            return Utils.CreateWordListPattern(tokenizedPackagingNames);
        }

        internal static string PackagingPattern()
        {
            return packagingPattern;
        }
    }
}
