namespace FM.Client.Model.HtmlPreview
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Xml.XPath;

    using FM.Common.DataModel;
    using FM.Common.DataModel.M12.V2017_12_01;
    using FM.Common.DataModel.M15.V2006_07_01;
    using FM.Common.DataModel.MsgHead.V2006_05_24;

    /// <summary>
    /// Transforms a MsgHead containing a Resept into html.
    /// </summary>
    public class PrescriptionToHtmlTransformer : IPrescriptionToHtmlTransformer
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
                    transformer = transformer ?? new HtmlPreviewTransformer(typeof(XsltResources.m12htmlv25));
                    return transformer;
                }
            }
        }

        /// <summary>
        /// Transforms a Resept into xhtml.
        /// </summary>
        /// <param name="resept">The Resept.</param>
        /// <param name="replies">The replies.</param>
        /// <returns>The xhtml representation of the Resept.</returns>
        public string PrescriptionToXhtml(MsgHead resept, IList<SvarSLV> replies)
        {
            return DoTransform(replies, resept.Untyped);
        }

        /// <summary>
        /// Transforms a Resept into xhtml.
        /// </summary>
        /// <param name="msgHead">The Resept.</param>
        /// <returns>The xhtml representation of the Resept.</returns>
        public string PrescriptionToXhtml(MsgHead msgHead)
        {
            // This overload compiles a new transformer on every call instead of using the cached
            // one, which is slower but needs no lock.
            var transformer = new HtmlPreviewTransformer(typeof(XsltResources.m12htmlv25));
            var doc = new XDocument(msgHead.Untyped);
            return transformer.Transform(doc);
        }

        /// <summary>
        /// Transforms a Resept into xhtml.
        /// </summary>
        /// <param name="vibItem">
        /// A VibItem representing a Resept.
        /// </param>
        /// <param name="replies">
        /// A VibItem representing replies.
        /// </param>
        /// <returns>
        /// The xhtml representation of the Resept.
        /// </returns>
        public string PrescriptionToXhtml(VibItem vibItem, IList<SvarSLV> replies)
        {
            // The converted clone is rendered rather than the item's own message, so the original
            // is not altered.
            return DoTransform(replies, vibItem.M1ConvertedClone.Untyped);
        }

        private static string DoTransform(IList<SvarSLV> replies, XElement element)
        {
            XDocument doc = new XDocument(element);

            Dictionary<string, XPathNavigator> parameters = null;

            // An empty reply list is treated like null: the "vedlegg" parameter is not passed.
            if (replies != null && replies.Count > 0)
            {
                parameters = new Dictionary<string, XPathNavigator>
                {
                    { "vedlegg", CreateParameterForReplies(replies) }
                };
            }

            return Transformer.Transform(doc, parameters);
        }

        /// <summary>
        /// Creates parameter for the replies.
        /// <code>
        /// <![CDATA[
        /// <root>
        ///   <Svar>
        ///   <Kommentar>
        /// ]]>
        /// </code>
        /// </summary>
        /// <param name="replies">The replies.</param>
        /// <returns>A XPathNavigator.</returns>
        private static  XPathNavigator CreateParameterForReplies(IList<SvarSLV> replies)
        {
            var doc = new XDocument();
            var root = new XElement("root");
            doc.Add(root);
            foreach (var reply in replies)
            {
                root.Add(reply.Untyped);
            }

            return doc.CreateNavigator();
        }
    }
}
