/*
 * Upgrades an Utlevering element from the 2010-05-01 namespace to the 2013_10_08 model and throws
 * for any other namespace. Scalar fields are copied as they are. The nested ReseptDokLegemiddel
 * and ReseptDokHandelsvare documents go to the converters GetConverter returns for them, while
 * Utleverer and each Intervensjon are turned into the new types by explicit casts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.Framework;

namespace FM.Common.DataModel.DocumentConverter.V24ToV25
{
    /// <summary>
    /// Converter for converting <see cref="Utlevering.DEPRECATED.V2010_05_01.Utlevering"/> instances from data model version 2010_05_01 to data model version 2013_10_08.
    /// </summary>
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")]
    public class UtleveringV24ToV25DocumentConverter : DocumentConverterBase
    {
        public UtleveringV24ToV25DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public override XElement ConvertDocument(XElement document)
        {
            // Only this exact namespace is accepted; the check runs before the typed cast.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"))
            {
                throw new ArgumentException("Cannot convert element of type " + document.Name, "document");
            }

            // The cast may give null, in which case no new document is built.
            var oldDocument = (Utlevering.DEPRECATED.V2010_05_01.Utlevering) document;
                       
            // Each nested prescription document is converted only when present and otherwise stays
            // null. Intervensjon becomes a new empty list when the old list is null or empty, so
            // zero old interventions give an empty list rather than null. Otherwise each old entry
            // is cast in order.
            var newDocument = oldDocument != null ? new Utlevering.V2013_10_08.Utlevering
            {
                ReseptId = oldDocument.ReseptId,
                Utleveringsdato = oldDocument.Utleveringsdato,
                Annullering = oldDocument.Annullering,
                Avsluttet = oldDocument.Avsluttet,
                ByttereservasjonKunde = oldDocument.ByttereservasjonKunde,
                AnnulleringsId = oldDocument.AnnulleringsId,
                ReseptDokLegemiddel = oldDocument.ReseptDokLegemiddel == null ? null : (M1.V2013_10_08.ReseptDokLegemiddel)GetConverter(oldDocument.ReseptDokLegemiddel.Untyped).ConvertDocument(oldDocument.ReseptDokLegemiddel.Untyped),
                ReseptDokHandelsvare = oldDocument.ReseptDokHandelsvare == null ? null : (M1.V2013_10_08.ReseptDokHandelsvare)GetConverter(oldDocument.ReseptDokHandelsvare.Untyped).ConvertDocument(oldDocument.ReseptDokHandelsvare.Untyped),
                Utleverer = (Utlevering.V2013_10_08.Utleverer)oldDocument.Utleverer,
                Intervensjon = oldDocument.Intervensjon != null && oldDocument.Intervensjon.Any() ? oldDocument.Intervensjon.Select(e => (Utlevering.V2013_10_08.Intervensjon)e).ToList() : new List<Utlevering.V2013_10_08.Intervensjon>()
            } : null;
            // Null when the cast gave no document; otherwise the new untyped element.
            return newDocument?.Untyped;
        }
    }
}
