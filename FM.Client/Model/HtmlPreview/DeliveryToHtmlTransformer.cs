/*
 * Renders message documents as XHTML by running them through one of four embedded XSLT
 * stylesheets. Each public method wraps the untyped XML of its typed input in a new XDocument and
 * passes it to a lazily created HtmlPreviewTransformer, whose constructor compiles the stylesheet.
 * The four transformers are static, so each one is compiled on first use and then shared by every
 * instance of this class.
 */
namespace FM.Client.Model.HtmlPreview
{
    using System.Xml.Linq;

    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Utlevering.V2013_10_08;

    /// <summary>
    /// Transforms a MsgHead containing a Legemiddelhåndteringsmelding into html.
    /// </summary>
    public class DeliveryToHtmlTransformer : IDeliveryToHtmlTransformer
    {
        /// <summary>
        /// The transformer.
        /// </summary>
        private static HtmlPreviewTransformer m6Transformer;

        private static HtmlPreviewTransformer m8Transformer;

        private static HtmlPreviewTransformer m81Transformer;

        private static HtmlPreviewTransformer deliveryTransformer;

        /// <summary>
        /// Gets HtmlPreviewTransformer.
        /// </summary>
        private static HtmlPreviewTransformer M6Transformer
        {
            get
            {
                // The lock is taken on the type of PrescriptionToHtmlTransformer, which is also
                // the lock object in that class's getter and in SigningQueueToHtmlTransformer.
                // First-time creation of all these transformers is therefore serialized across the
                // three classes.
                lock (typeof(PrescriptionToHtmlTransformer))
                {
                    // The ?? keeps an existing instance, so the costly stylesheet compile runs
                    // only while the field is still null, and later calls return the cached
                    // transformer.
                    m6Transformer = m6Transformer ?? new HtmlPreviewTransformer(typeof(XsltResources.m62htmlv25));
                    return m6Transformer;
                }
            }
        }

        private static HtmlPreviewTransformer M8Transformer
        {
            get
            {
                lock (typeof(PrescriptionToHtmlTransformer))
                {
                    m8Transformer = m8Transformer ?? new HtmlPreviewTransformer(typeof(XsltResources.m82htmlv25));
                    return m8Transformer;
                }
            }
        }

        private static HtmlPreviewTransformer M81Transformer
        {
            get
            {
                lock (typeof(PrescriptionToHtmlTransformer))
                {
                    m81Transformer = m81Transformer ?? new HtmlPreviewTransformer(typeof(XsltResources.m812htmlv25));
                    return m81Transformer;
                }
            }
        }

        private static HtmlPreviewTransformer DeliveryTransformer
        {
            get
            {
                lock (typeof(PrescriptionToHtmlTransformer))
                {
                    deliveryTransformer = deliveryTransformer ?? new HtmlPreviewTransformer(typeof(XsltResources.utlevering_body_wrapper));
                    return deliveryTransformer;
                }
            }
        }

        public string M6ToXhtml(MsgHead msgHead)
        {
            var doc = new XDocument(msgHead.Untyped);
            return M6Transformer.Transform(doc);
        }


        public string M8ToXhtml(MsgHead msgHead)
        {
            var doc = new XDocument(msgHead.Untyped);
            return M8Transformer.Transform(doc);
        }

        public string M81ToXhtml(MsgHead msgHead)
        {
            var doc = new XDocument(msgHead.Untyped);
            return M81Transformer.Transform(doc);
        }

        /// <summary>
        /// Unlike the three methods above, this one takes an Utlevering rather than a MsgHead and
        /// renders it with the body wrapper stylesheet.
        /// </summary>
        public string SisteUtelveringToXhtml(Utlevering delivery)
        {
            var doc = new XDocument(delivery.Untyped);
            return DeliveryTransformer.Transform(doc);
        }
    }
}
