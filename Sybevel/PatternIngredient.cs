/*
 * Loads ingredient names once, in the static constructor, from an embedded text resource plus one
 * fixed addition, and turns them into a word-list pattern through Utils.CreateWordListPattern.
 * Each non-empty line is lower-cased and split into whitespace tokens, with commas detached from
 * the preceding word. IngredientPattern wraps the list between parenthesis tokens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Sybevel
{
    internal static class PatternIngredient
    {
        private static List<List<String>> tokenizedIngredientNames;
        private static String ingredientPattern;

        static PatternIngredient()
        {
            tokenizedIngredientNames = new List<List<string>>();

            ReadIngredientsFile();

            ingredientPattern = CreateIngredientPattern();
        }

        private static void ReadIngredientsFile()
        {
            // The resource name must match the namespace, folder and file name exactly. If it does
            // not, the stream is null, StreamReader throws, and because this runs inside the
            // static constructor every later use of the class fails with a
            // TypeInitializationException.
            Stream readStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Sybevel.Resources.ingredients.txt");
            StreamReader reader = new StreamReader(readStream);

            String line = reader.ReadLine();

            while (line != null)
            {
                if (line.Length > 0)
                {
                    line = line.ToLower();
                    // Example: "a, b" becomes "a , b" and splits into "a", "," and "b"; "a,b"
                    // gives "a" and ",b", because the comma only gets a space in front of it.
                    line = line.Replace(",", " ,");
                    tokenizedIngredientNames.Add(line.Split().ToList());
                }
                line = reader.ReadLine();
            }

            reader.Close();

            // Custom additions.

            tokenizedIngredientNames.Add("levotyroksin".Split().ToList());
        }

        private static String CreateIngredientPattern()
        {
            return Utils.CreateWordListPattern(tokenizedIngredientNames);
        }

        internal static String IngredientPattern()
        {
            // The ingredient list must stand between parenthesis tokens, with one whitespace on
            // each side.
            return TokenHelpers.TRP(@"\(") + @"\s" + ingredientPattern + @"\s" + TokenHelpers.TRP(@"\)");
        }
    }
}
