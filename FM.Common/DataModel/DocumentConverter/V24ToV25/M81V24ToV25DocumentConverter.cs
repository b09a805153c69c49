/*
 * Upgrades an M81 UtleveringsrapportKjernejournal document from the 2012-10-10 namespace to the
 * 2013_10_08 data model. ConvertDocument rejects any other namespace. It hands the nested
 * Utlevering element to the converter that GetConverter returns, and copies ReferanseM10 and
 * Papirresept unchanged. RekvirentPapir is not copied from the old document but built from the
 * dispensing comment: the injected IFindPrescriberInformationInComments parses that Merknad, and a
 * non-null result becomes the new RekvirentPapir.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.M81.DEPRECATED.V2012_10_10;
using FM.Common.DataModel.M81.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.Framework;

namespace FM.Common.DataModel.DocumentConverter.V24ToV25
{
    /// <summary>
    /// Converter for converting <see cref="M81.DEPRECATED.V2012_10_10.UtleveringsrapportKjernejournal"/> instances from data model version 2012_10_10 to data model version 2013_10_08.
    /// </summary>
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/m81/2012-10-10")]
    public class M81V24ToV25DocumentConverter : DocumentConverterBase
    {
        /// <summary>
        /// Injected comment parser, called only when the dispensing Merknad is non-empty.
        /// </summary>
        private readonly IFindPrescriberInformationInComments findPrescriberInformationInComments;

        public M81V24ToV25DocumentConverter(IServiceLocator serviceLocator, IFindPrescriberInformationInComments findPrescriberInformationInComments) : base(serviceLocator)
        {
            this.findPrescriberInformationInComments = findPrescriberInformationInComments;
        }

        public override XElement ConvertDocument(XElement document)
        {
            // Exact namespace comparison, so an element of any other version throws before the
            // cast is tried.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/m81/2012-10-10"))
            {
                throw new ArgumentException("Cannot convert element of type " + document.Name, "document");
            }
            // The explicit cast may give null, which is handled by returning null at the end.
            var oldDocument = (M81.DEPRECATED.V2012_10_10.UtleveringsrapportKjernejournal) document;
            if (oldDocument != null)
            {
                // The drug document's Merknad wins whenever ReseptDokLegemiddel exists, even if
                // that Merknad is null. The Handelsvare Merknad is read only when there is no drug
                // document, and the result is null when neither document exists.
                var dispenseMerknad = oldDocument.Utlevering.ReseptDokLegemiddel != null ? oldDocument.Utlevering.ReseptDokLegemiddel.Merknad : oldDocument.Utlevering.ReseptDokHandelsvare?.Merknad;
                
                // Stays null unless a prescriber is parsed, so the new document then has no
                // RekvirentPapir.
                RekvirentPapir prescriberOverride = null;

                if (!string.IsNullOrEmpty(dispenseMerknad))
                {
                    PrescriberInformation prescriberInformation = findPrescriberInformationInComments.ParseComment(dispenseMerknad);
                    // A null result means the comment held no prescriber information.
                    if (prescriberInformation != null)
                    {
                        // The full name goes into Fornavn as one string, and HprId is wrapped in
                        // an Ident coded with the Hpr identity system.
                        prescriberOverride = new RekvirentPapir()
                        {
                            Fornavn = prescriberInformation.FullName,
                            Ident = new Ident(prescriberInformation.HprId, (CV)CodingSystems.Identity.Hpr),
                            Dept = prescriberInformation.OrganizationName
                        };
                    }
                }
                
                // The nested Utlevering goes through whatever converter GetConverter picks for its
                // untyped element, and the result is cast to the 2013_10_08 Utlevering type.
                return new M81.V2013_10_08.UtleveringsrapportKjernejournal
                {
                    Utlevering = (Utlevering.V2013_10_08.Utlevering) GetConverter(oldDocument.Utlevering.Untyped).ConvertDocument(oldDocument.Utlevering.Untyped),
                    ReferanseM10 = oldDocument.ReferanseM10,
                    Papirresept = oldDocument.Papirresept,
                    RekvirentPapir = prescriberOverride
                }.Untyped;
            }
            // Reached only when the cast above produced no typed document.
            return null;
        }
    }
}
