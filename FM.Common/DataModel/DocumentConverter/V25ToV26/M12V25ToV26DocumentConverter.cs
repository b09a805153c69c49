/*
 * Converts an m12 Soknadssvar element from the 2010-07-01 namespace into the 2017-12-01
 * Soknadssvar type. It casts the XML to the older generated class, builds a new typed object field
 * by field, and returns that object's XML. It is found by namespace like the other converters,
 * since the attribute's name is the namespace string that GetConverterName also produces from an
 * element.
 */
namespace FM.Common.DataModel.DocumentConverter.V25ToV26
{
    using System;
    using System.Xml.Linq;
    using Framework;
    using M12.DEPRECATED.V2010_07_01;
    using M12.V2017_12_01;
    using Stds;

    /// <summary>
    /// The document converter for Soknadssvar V25 documents.
    /// </summary>
    /// <seealso cref="DocumentConverterBase" />
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/m12/2010-07-01")]
    public class M12V25ToV26DocumentConverter : DocumentConverterBase
    {
        public M12V25ToV26DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <inheritdoc />
        /// <summary>
        /// Converts the V25 Soknadssvar to V26 Soknadssvar document.
        /// from namespace http://www.kith.no/xmlstds/eresept/m12/2010-07-01 to namespace http://www.kith.no/xmlstds/eresept/m12/2017-12-01.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>A <see cref="T:System.Xml.Linq.XElement" />.
        /// V26 Soknadssvar in namespace http://www.kith.no/xmlstds/eresept/m12/2017-12-01
        /// </returns>
        public override XElement ConvertDocument(XElement document)
        {
            // Only the exact 2010-07-01 namespace is accepted; any other element is rejected
            // rather than passed on.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/m12/2010-07-01"))
            {
                throw new ArgumentException($"Cannot convert element of type {document.Name}", nameof(document));
            }

            var soknadssvarV25 = (M12.DEPRECATED.V2010_07_01.Soknadssvar)document;
            if (soknadssvarV25 == null)
            {
                return null;
            }

            // Avslagsgrunn holds one code in the old type and a list in the new one, so a present
            // value becomes a one-item list and null stays null. VedtaketOmfatter is rebuilt by
            // copying five named fields; any field not listed here is not carried over.
            var converted = new FM.Common.DataModel.M12.V2017_12_01.Soknadssvar()
                {
                    Svar_ID = soknadssvarV25.Svar_ID, RefSoknad = soknadssvarV25.RefSoknad,
                    OmsoktVare = soknadssvarV25.OmsoktVare, Beslutning = soknadssvarV25.Beslutning,
                    Begrunnelse = soknadssvarV25.Begrunnelse, Avslagsgrunn = soknadssvarV25.Avslagsgrunn == null
                        ? null
                        : new System.Collections.Generic.List<FM.Common.DataModel.Stds.CS>() { soknadssvarV25.Avslagsgrunn }, 
                    Vedtaksdato = soknadssvarV25.Vedtaksdato, VedtaketOmfatter = soknadssvarV25.VedtaketOmfatter == null
                        ? null :
                        new M12.V2017_12_01.VedtaketOmfatter()
                            {
                                Varenavn = soknadssvarV25.VedtaketOmfatter.Varenavn,
                                ProdGruppe = soknadssvarV25.VedtaketOmfatter.ProdGruppe,
                                RefHjemmel = soknadssvarV25.VedtaketOmfatter.RefHjemmel,
                                DoseDognMaks = soknadssvarV25.VedtaketOmfatter.DoseDognMaks,
                                GyldigTil = soknadssvarV25.VedtaketOmfatter.GyldigTil
                            }
                };

            // The XML behind the new object is returned rather than the typed object, to match the
            // XElement contract of ConvertDocument.
            return converted.Untyped;
        }
    }
}
