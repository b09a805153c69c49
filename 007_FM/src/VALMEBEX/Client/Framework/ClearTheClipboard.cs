using System.Windows;

namespace VALMEBEX.Client.Framework
{
    public class ClearTheClipboard : IClearTheClipboard
    {
        public void Clear()
        {
            // Clipboard access must happen on the UI thread.
            DispatcherHelper.ExecuteOnUiThread(Clipboard.Clear);
        }
    }
}
