namespace FM.Client.Model.HtmlPreview
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Xsl;
    using System.Xml.XPath;

    /// <summary>
    /// The helper class for transform xsl and xml into html
    /// </summary>
    public class HtmlPreviewTransformer
    {
        /// <summary>
        /// xsl file name
        /// </summary>
        private readonly string xslName;

        /// <summary>
        /// xsl compiled transform object which used for transform xsl and xml into html
        /// </summary>
        private readonly XslCompiledTransform compiledTransform;

        /// <summary>
        /// Initializes a new instance of the <see cref="HtmlPreviewTransformer" /> class.
        /// </summary>
        /// <param name="xslType">xsl resource</param>
        public HtmlPreviewTransformer(Type xslType)
        {
            this.xslName = xslType.Name;
            // false turns off XSLT debug information.
            this.compiledTransform = new XslCompiledTransform(false);
            // Loading from a Type expects a stylesheet class compiled ahead of time, not an XSLT
            // file read at run time.
            this.compiledTransform.Load(xslType);
        }

        /// <summary>
        /// transform xsl and xml into html
        /// </summary>
        /// <param name="document">document object</param>
        /// <param name="parameters">stylesheet parameters</param>
        /// <returns>transform xsl and xml into html</returns>
        public string Transform(XDocument document, Dictionary<string, XPathNavigator> parameters = null)
        {
            XmlReader reader = document.CreateReader();
            // The stream is not disposed here; ms.ToArray after the writer is disposed still works
            // because MemoryStream keeps its buffer when closed.
            MemoryStream ms = new MemoryStream();
            string txhtml;
            // Disposing the writer flushes it, so the bytes are complete before being read below.
            using (XmlTextWriter xhtmlWriter = new XmlTextWriter(ms, Encoding.UTF8))
            {
                XsltArgumentList args = new XsltArgumentList();

                if (parameters != null) 
                    foreach (var param in parameters)
                    {
                        // The empty namespace URI means stylesheet parameters must be declared
                        // without a namespace.
                        args.AddParam(param.Key, "", param.Value);
                    }
                // The resolver passed here serves document() and include requests from embedded
                // resources instead of disk.
                this.compiledTransform.Transform(reader, args, xhtmlWriter, new CustomResolver());
            }

            // The UTF-8 writer may emit a byte-order mark, which GetString keeps as a leading
            // U+FEFF character in the returned string.
            txhtml = Encoding.UTF8.GetString(ms.ToArray());
            return txhtml;
        }

        /// <summary>
        /// load xml file from embedded resource
        /// </summary>
        /// <param name="filename">file name</param>
        /// <returns>xml object</returns>
        private static XElement LoadXmlResource(string filename)
        {
            XElement config;

            Stream stream = GetResourceStream(filename);

            if (stream != null)
            {
                config = XElement.Load(stream);
                stream.Close();
            }
            else
            {
                throw new Exception(
                    string.Format(
                    "Could not load resource file ({0}) - make sure that Build Action is set to Embedded Resource.",
                    filename));
            }

            return config;
        }

        /// <summary>
        /// load xml or xsl file from embedded resource
        /// </summary>
        /// <param name="filename">file name</param>
        /// <returns>Stream object</returns>
        private static Stream GetResourceStream(string filename)
        {
            // The resource name is built as this namespace + ".Stylesheets." + file name, so a
            // file only resolves if embedded in that folder; otherwise the result is null.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(HtmlPreviewTransformer).Namespace + ".Stylesheets." + filename);
        }

        /// <summary>
        /// load xml or xsl file from embedded resource
        /// </summary>
        private class CustomResolver : XmlUrlResolver
        {
            /// <summary>
            /// load xml or xsl file from embedded resource
            /// </summary>
            /// <param name="absoluteUri">The uri.</param>
            /// <param name="role">the value is null</param>
            /// <param name="ofObjectToReturn">the value is null</param>
            /// <returns></returns>
            public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
            {
                // Only file URIs are mapped; the directory part is dropped, so includes resolve by
                // file name alone and same-named files in different folders collide.
                if (absoluteUri.IsFile)
                {
                    string filename = Path.GetFileName(absoluteUri.AbsolutePath) ?? string.Empty;
                    return GetResourceStream(filename);
                }

                // Any non-file URI returns null instead of being fetched.
                return null;
            }
        }
    }
}
