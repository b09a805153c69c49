namespace FM.Client.Model.HtmlPreview
{
    using System.Collections.Generic;

    using FM.Common.DataModel.M12.V2017_12_01;

    using System.Xml.Linq;

    using System.Xml.XPath;

    using FM.Common.DataModel.MsgHead.V2006_05_24;

    /// <summary>
    /// Transforms a MsgHead containing a HELFOsøknad into html.
    /// </summary>
    internal class HelfoApplicationToHtmlTransformer : IHelfoApplicationToHtmlTransformer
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
                lock (typeof(HelfoApplicationToHtmlTransformer))
                {
                    transformer = transformer ?? new HtmlPreviewTransformer(typeof(XsltResources.m2m122htmlv25));
                    return transformer;
                }
            }
        }

        /// <summary>
        /// Transforms a HELFOsøknad into xhtml.
        /// </summary>
        /// <param name="application">The HELFOsøknad.</param>
        /// <param name="replies">The HELFOsøknadssvar.</param>
        /// <returns>The xhtml representation of the HELFOsøknad.</returns>
        public string HelfoApplicationToXhtml(MsgHead application, IList<Soknadssvar> replies)
        {
            XDocument doc = new XDocument(application.Untyped);

            Dictionary<string, XPathNavigator> parameters = null;

            // With no replies the parameter is left out entirely, so the stylesheet sees its own
            // default for "vedlegg" rather than an empty node set.
            if (replies != null && replies.Count > 0)
            {
                // The key must match an xsl:param named "vedlegg" with no namespace in the
                // stylesheet.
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
        private static XPathNavigator CreateParameterForReplies(IList<Soknadssvar> replies)
        {
            var doc = new XDocument();
            var root = new XElement("root");
            doc.Add(root);
            foreach (var reply in replies)
            {
                // Every reply becomes a child of one shared root, so the stylesheet reads them all
                // through a single navigator.
                root.Add(reply.Untyped);
            }

            return doc.CreateNavigator();
        }
    }
}
