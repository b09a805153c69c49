/*
 * A plain holder for a file kept in memory: its name, MIME type, raw bytes and an image to show as
 * its icon.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media;

// ReSharper disable once CheckNamespace
namespace FM.Client.Model
{
    [ExcludeFromCodeCoverage]
    public class BufferedFile
    {
        public string Name { get; set; }
        public string MimeType { get; set; }
        public byte[] Contents { get; set; }
        public ImageSource Icon { get; set; }
    }
}
