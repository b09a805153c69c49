namespace FM.Client.Model.HtmlPreview
{
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    using FM.Common.DataModel.DocumentConverter;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;

    using Xml.Schema.Linq;

    /// <summary>
    /// Transforms a MsgHead containing a Legemiddelhåndteringsmelding into html.
    /// </summary>
    public class MultidoseToHtmlTransformer : IMultidoseToHtmlTransformer
    {
        /// <summary>
        /// The document converter.
        /// </summary>
        private readonly IRootDocumentConverter converter;

        /// <summary>
        /// The transformer.
        /// </summary>
        private static HtmlPreviewTransformer transformer;

        /// <summary>
        /// The transformer for medication review.
        /// </summary>
        private static HtmlPreviewTransformer reviewTransformer;

        /// <summary>
        /// Initializes a new instance of the <see cref="MultidoseToHtmlTransformer" /> class.
        /// </summary>
        /// <param name="converter">The document converter.</param>
        public MultidoseToHtmlTransformer(IRootDocumentConverter converter)
        {
            this.converter = converter;
        }

        /// <summary>
        /// Gets HtmlPreviewTransformer.
        /// </summary>
        private static HtmlPreviewTransformer Transformer
        {
            get
            {
                // The lock is taken on another class's type, so this getter shares that lock with
                // the HELFO transformer; the field is created once and then reused by every
                // instance.
                lock (typeof(HelfoApplicationToHtmlTransformer))
                {
                    // Compiling the stylesheet happens only on first use, so the first call pays
                    // the load cost and later calls reuse the compiled transform.
                    transformer = transformer ?? new HtmlPreviewTransformer(typeof(XsltResources.m252htmlv25));
                    return transformer;
                }
            }
        }

        /// <summary>
        /// Gets HtmlPreviewTransformer for medication review.
        /// </summary>
        private static HtmlPreviewTransformer ReviewTransformer
        {
            get
            {
                lock (typeof(MultidoseToHtmlTransformer))
                {
                    reviewTransformer = reviewTransformer ?? new HtmlPreviewTransformer(typeof(XsltResources.m25MedicationReview2htmlv25));
                    return reviewTransformer;
                }
            }
        }

        /// <summary>
        /// Transforms a multidose message into xhtml.
        /// </summary>
        /// <param name="msgHead">The multidose message.</param>
        /// <returns>The Xhtml representation of the multidose message.</returns>
        public string MultidoseMessageToXhtml(MsgHead msgHead)
        {
            // A null message yields null rather than an empty preview, so callers must handle
            // null.
            if (msgHead == null)
            {
                return null;
            }

            // The message is cloned before expanding embedded Base64 entries, so the caller's
            // MsgHead is left unchanged.
            return Transformer.Transform(GetDocument(msgHead));
        }

        /// <summary>
        /// Transforms a multidose message for medication review into xhtml.
        /// </summary>
        /// <param name="multidoseMessage">The multidose message.</param>
        /// <returns>The Xhtml representation of the multidose message.</returns>
        public string MultidoseMessageForMedicationReviewToXhtml(MsgHead multidoseMessage)
        {
            if (multidoseMessage == null)
            {
                return null;
            }

            return ReviewTransformer.Transform(GetDocument(multidoseMessage));
        }

        private XElement RemoveNamespace(XElement root)
        {
            XName name = root.Name.LocalName;
            // Leaf elements keep only their text and lose attributes; elements with children keep
            // only their children, so mixed text beside child elements is dropped.
            object value = root.HasElements ? root.Elements().Select(el => this.RemoveNamespace(el)) : (object)root.Value;

            return new XElement(name, value);
        }

        /// <summary>
        /// Converte SRV-se enkeltoppføring til LIBStructure-objekt. 
        /// </summary>
        /// <param name="reseptDokLegemiddelB64">SRV-se enkeltoppføring i Base64.</param>
        /// <returns>LIBStructure.</returns>
        private byte[] ConvertEnkeltoppforingLIBItem(byte[] reseptDokLegemiddelB64)
        {
            var sled = (ReseptDokLegemiddel)converter.ConvertDocument(XElement.Parse(Encoding.UTF8.GetString(reseptDokLegemiddelB64)));

            return Encoding.UTF8.GetBytes(sled.Untyped.ToString());
        }

        private static XDocument GetDocument(XTypedElement msgHead)
        {
            // Working on a clone lets the Base64 nodes be replaced without altering the typed
            // message passed in.
            XDocument doc = new XDocument(msgHead.Clone().Untyped);

            // Matching on local name finds the element in any namespace; ToList is needed because
            // the loop below replaces nodes, which would break live enumeration.
            var legemiddelB64Items = doc.Document.Descendants().Where(d => d.Name.LocalName == "ReseptDokLegemiddelB64").ToList();

            foreach (var legemiddelB64Item in legemiddelB64Items)
            {
                // Each value must be valid Base64 of UTF-8 XML that casts to ReseptDokLegemiddel;
                // otherwise FormatException or an XML parse error ends the whole preview.
                var sled = (ReseptDokLegemiddel)XElement.Parse(Encoding.UTF8.GetString(System.Convert.FromBase64String(legemiddelB64Item.Value)));

                // The decoded element takes the original element's name and loses its attributes,
                // so the stylesheet finds it where the Base64 text used to be.
                sled.Untyped.Name = "ReseptDokLegemiddelB64";
                sled.Untyped.RemoveAttributes();
                legemiddelB64Item.ReplaceWith(sled.Untyped);
            }

            return doc;
        }
    }
}
