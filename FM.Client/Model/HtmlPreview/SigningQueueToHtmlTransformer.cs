/*
 * Builds a single XHTML preview for a set of signing queue entries. The entries are copied into a
 * list and sorted with SigningQueueEntryComparer. Their outgoing message heads are then copied, in
 * that order, under an Items root with no namespace. That root is transformed by a stylesheet that
 * is compiled once and shared statically.
 */
namespace FM.Client.Model.HtmlPreview
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using FM.Common.ClientServerApi;

    public class SigningQueueToHtmlTransformer : ISigningQueueToHtmlTransformer
    {
        /// <summary>
        /// The transformer.
        /// </summary>
        private static HtmlPreviewTransformer transformer;

        /// <summary>
        /// Gets HtmlPreviewTransformer.
        /// </summary>
        private static HtmlPreviewTransformer Transformer
        {
            get
            {
                lock (typeof(PrescriptionToHtmlTransformer))
                {
                    transformer = transformer ?? new HtmlPreviewTransformer(typeof(XsltResources.Forskrivninger2html));
                    return transformer;
                }
            }
        }

        public string EntriesToXhtml(IEnumerable<SigningQueueEntry> entries)
        {
            // ToList copies the sequence, so the in-place sort below leaves the caller's
            // collection unchanged.
            var st = entries.Select(entry => entry).ToList();
            st.Sort(new SigningQueueEntryComparer());
            var xl = new XElement(XName.Get("Items", string.Empty));

            foreach (var entry in st)
            {
                if (entry.M1VibItem != null)
                {
                    // An M1 item takes precedence: an entry that has both items contributes only
                    // its M1 message head. The XElement copy leaves the original element where it
                    // was.
                    xl.Add(new XElement(entry.M1VibItem.OutgoingMsgHead.Untyped));
                    continue;
                }

                if (entry.M5VibItem != null)
                {
                    // An M5 entry adds two elements: first the message head from its M5Info, then
                    // its own outgoing message head.
                    xl.Add(new XElement(entry.M5VibItem.M5Info.OutgoingMsgHead.Untyped));
                    xl.Add(new XElement(entry.M5VibItem.OutgoingMsgHead.Untyped));
                    continue;
                }
            }

            // Items stays empty when no entry had either item, for example when the input is
            // empty. In that case null is returned instead of HTML.
            if (!xl.IsEmpty)
            {
                var doc = new XDocument(xl);
                return Transformer.Transform(doc);
            }

            return null;
        }
    }
}
