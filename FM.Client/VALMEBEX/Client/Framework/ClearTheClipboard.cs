/*
 * Clears the system clipboard, with the call marshalled to the UI thread through DispatcherHelper.
 */
using System.Windows;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    public class ClearTheClipboard : IClearTheClipboard
    {
        public void Clear()
        {
            DispatcherHelper.ExecuteOnUiThread(Clipboard.Clear);
        }
    }
}
