/*
 * Declares an empty class that defines no members or translation strings.
 */
namespace FM.Common.Framework.I18N
{
    public class CommonTranslationStrings
    {
    }
}
