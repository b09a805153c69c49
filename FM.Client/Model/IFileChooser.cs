/*
 * Starts a file choice with a filter and reports the outcome only through the FileSelected,
 * FileLoaded and FileFailed events, since ChooseFiles returns nothing. Icons are looked up by file
 * name or MIME type.
 */
using System;
using System.Windows.Media;

namespace FM.Client.Model
{
    public interface IFileChooser
    {
        event EventHandler<FileChooserEventArgs> FileSelected;
        event EventHandler<FileChooserEventArgs> FileLoaded;
        event EventHandler<FileChooserEventArgs> FileFailed;

        void ChooseFiles(string filter);

        ImageSource GetFileIcon(string fileName);

        ImageSource GetFileIconByMimeType(string mimeType);
    }
}
