/*
 * Supplies the What's New heading and body from an embedded text resource, reading the resource
 * again on every property access. The first line is the heading and the rest is the body.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace FM.Common.WhatsNew
{
    internal class ReadWhatsNewText : IReadWhatsNewText
    {
        public string WhatsNewHeading
        {
            get
            {
                var text = LoadFromResource();
                var heading = string.Empty;
                if (!string.IsNullOrWhiteSpace(text))
                {
                    heading = text
                        .Split(new[] { '\r', '\n' })
                        .FirstOrDefault();
                }

                return heading;
            }
        }

        public string WhatsNewText
        {
            get
            {
                var text = LoadFromResource();
                var description = string.Empty;
                if (!string.IsNullOrWhiteSpace(text))
                {
                    // Takes everything after the first line feed; with no line feed, IndexOf gives
                    // -1 and the whole text is returned. For example, "Title\r\nBody" gives
                    // heading "Title" and body "Body".
                    description = text.Substring(text.IndexOf("\n", StringComparison.Ordinal) + 1);
                }

                return description;
            }
        }


        private string LoadFromResource()
        {
            string text;
            var asm = Assembly.GetExecutingAssembly();
            // The resource name is built from the runtime type's namespace followed by
            // WhatsNewText.txt.
            var name = GetType().Namespace + ".WhatsNewText.txt";
            using (var stream = asm.GetManifestResourceStream(name))
            using (var streamReader = new System.IO.StreamReader(stream))
            {
                text = streamReader.ReadToEnd();
            }
            return text;
        }
    }
}
