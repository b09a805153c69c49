/*
 * Writes each outgoing message as an XML file in a fixed folder. Process serializes
 * context.Message without formatting into MessageAsText, prefixes the XML declaration and writes
 * the file; ReSend writes the stored MessageAsText again without reserializing. Both return null.
 */
using System.IO;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Framework.Tib.Persistence;

namespace FM.Core.Framework.Tib.bit
{
    public class FolderDroppingTibBitOut : ITibBitOut
    {
        private readonly string filePath;

        public FolderDroppingTibBitOut(string filePath)
        {
            this.filePath = filePath;
        }

        public Context Process(Context context)
        {
            context.MessageAsText = SerializeMessage(context.Message);
            WriteMessageToFile(context);
            return null;
        }

        private static string SerializeMessage(XElement message)
        {
            // A null message gives an empty string, so the file then holds only the XML
            // declaration.
            return message == null ? "" : message.ToString(SaveOptions.DisableFormatting);
        }

        private void WriteMessageToFile(Context context)
        {
            string filePath = GetFileName(context);
            string fileContent = StringConstants.XmlDeclaration + context.MessageAsText;
            File.WriteAllText(filePath, fileContent);
        }

        private string GetFileName(Context context)
        {
            // MessageId becomes the file name when set, otherwise a new sequential GUID does; for
            // example MessageId "abc" gives "<filePath>\abc.xml". WriteAllText overwrites a file
            // that already has that name.
            string filename = string.IsNullOrEmpty(context.MessageId) ? SequentialGuid.NewGuid().ToString() : context.MessageId;
            return Path.Combine(filePath, filename) + ".xml";
        }

        public Context ReSend(Context context)
        {
            WriteMessageToFile(context);
            return null;
        }
    }
}
