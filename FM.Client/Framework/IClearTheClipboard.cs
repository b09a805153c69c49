/*
 * One-method contract whose Clear empties the clipboard.
 */
namespace FM.Client.Framework
{
    public interface IClearTheClipboard
    {
        void Clear();
    }
}
