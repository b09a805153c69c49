/*
 * Converts an M1 document from the 2010-05-01 namespace into the 2013-10-08 typed classes and
 * returns their plain XML. ConvertDocument checks the namespace and picks one of three builders by
 * local name. ConvertResept reuses the two document builders, and these hand each prescription
 * part to ConvertPart. ConvertPart gives a copy of the part to ConvertNonRecursive from the base
 * class. Apart from what the base holds, no state is kept between calls, so each call stands on
 * its own.
 */
namespace FM.Common.DataModel.DocumentConverter.V24ToV25
{
    using System;
    using System.Xml.Linq;
    using Framework;

    /// <summary>
    /// Turns an M1 document (Resept, ReseptDokLegemiddel or ReseptDokHandelsvare) of schema version 2.4
    /// (2010-05-01) into the 2.5 form (2013-10-08).
    /// </summary>
    public interface IM1V24ToV25DocumentConverter : IDocumentConverter
    {
    }

    /// <summary>
    /// Converter for M1 documents from data model version 2010_05_01 to data model version 2013_10_08. The parts
    /// both versions share are copied; Instituert, EkspAnm and Utlending go through the conversions the 2013-10-08
    /// classes hold; the prescription parts (Forskrivning, Brystprotese, Naringsmiddel, MedForbMatr) through the
    /// converter registered for their own namespace. The fields only 2013-10-08 has stay empty.
    /// </summary>
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/m1/2010-05-01")]
    public class M1V24ToV25DocumentConverter : DocumentConverterBase, IM1V24ToV25DocumentConverter
    {
        /// <summary>
        /// The service locator goes to DocumentConverterBase unchanged; this class keeps no fields
        /// of its own.
        /// </summary>
        public M1V24ToV25DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// There are two ways to fail: ArgumentException for any namespace other than 2010-05-01,
        /// and NotImplementedException for an unknown local name within it. On success the caller
        /// gets the Untyped element of the new 2013-10-08 object, not a typed instance.
        /// </summary>
        public override XElement ConvertDocument(XElement document)
        {
            // String.Equals compares ordinally, so the namespace must match exactly; a trailing
            // slash or a change of case is rejected.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))
            {
                throw new ArgumentException("Cannot convert element of type " + document.Name, "document");
            }

            // The local name alone decides the builder, and the explicit cast then reads the
            // element as that 2010-05-01 class. For example, an element named ReseptDokHandelsvare
            // goes only to ConvertReseptDokHandelsvare, even when it sits outside a Resept.
            switch (document.Name.LocalName)
            {
                case "Resept":
                    return ConvertResept((M1.DEPRECATED.V2010_05_01.Resept)document).Untyped;
                case "ReseptDokLegemiddel":
                    return ConvertReseptDokLegemiddel((M1.DEPRECATED.V2010_05_01.ReseptDokLegemiddel)document).Untyped;
                case "ReseptDokHandelsvare":
                    return ConvertReseptDokHandelsvare((M1.DEPRECATED.V2010_05_01.ReseptDokHandelsvare)document).Untyped;
                default:
                    throw new NotImplementedException("Conversion of " + document.Name + " is not supported");
            }
        }

        private M1.V2013_10_08.Resept ConvertResept(M1.DEPRECATED.V2010_05_01.Resept resept)
        {
            // A Resept may carry either document kind or both. The builders return null for a
            // missing one, so only the children present in the source are set.
            return new M1.V2013_10_08.Resept
            {
                Forskrivningsdato = resept.Forskrivningsdato,
                Utloper = resept.Utloper,
                Vernepliktig = resept.Vernepliktig,
                SoktIndividRefusjon = resept.SoktIndividRefusjon,
                Frikort = resept.Frikort,
                Vergeinnsynsreservasjon = resept.Vergeinnsynsreservasjon,
                TilEgenPraksis = resept.TilEgenPraksis,
                RekvLegensNavn = resept.RekvLegensNavn,
                RefNr = resept.RefNr,
                Spesialitet = resept.Spesialitet,
                ReseptDokLegemiddel = ConvertReseptDokLegemiddel(resept.ReseptDokLegemiddel),
                ReseptDokHandelsvare = ConvertReseptDokHandelsvare(resept.ReseptDokHandelsvare),
                Instituert = resept.Instituert,
                EkspAnm = resept.EkspAnm,
                Utlending = resept.Utlending,
                OppdatertFest = resept.OppdatertFest
            };
        }

        private M1.V2013_10_08.ReseptDokLegemiddel ConvertReseptDokLegemiddel(M1.DEPRECATED.V2010_05_01.ReseptDokLegemiddel reseptDok)
        {
            // A null document yields null rather than an empty object, which lets ConvertResept
            // pass an absent child straight through.
            if (reseptDok == null)
            {
                return null;
            }

            // LegemiddelUtenMt is rebuilt field by field because its class belongs to the target
            // version. Forskrivning is converted separately, and the result is cast back to the
            // 2013-10-08 class, so the converter registered for its namespace has to return an
            // element that this cast accepts.
            return new M1.V2013_10_08.ReseptDokLegemiddel
            {
                Varegruppekode = reseptDok.Varegruppekode,
                Antall = reseptDok.Antall,
                Merknad = reseptDok.Merknad,
                RefHjemmel = reseptDok.RefHjemmel,
                KomLegemdlAdm = reseptDok.KomLegemdlAdm,
                RefKode = reseptDok.RefKode,
                Reiterasjon = reseptDok.Reiterasjon,
                BytteresRekvirent = reseptDok.BytteresRekvirent,
                Mengde = reseptDok.Mengde,
                LegemiddelUtenMt = reseptDok.LegemiddelUtenMt == null ? null : new M1.V2013_10_08.LegemiddelUtenMt
                {
                    Begrunnelse = reseptDok.LegemiddelUtenMt.Begrunnelse,
                    Produsent = reseptDok.LegemiddelUtenMt.Produsent,
                    DirektesoknadSlv = reseptDok.LegemiddelUtenMt.DirektesoknadSlv
                },
                Forskrivning = reseptDok.Forskrivning == null ? null : (Forskrivning.V2013_10_08.Forskrivning)ConvertPart(reseptDok.Forskrivning.Untyped)
            };
        }

        private M1.V2013_10_08.ReseptDokHandelsvare ConvertReseptDokHandelsvare(M1.DEPRECATED.V2010_05_01.ReseptDokHandelsvare reseptDok)
        {
            if (reseptDok == null)
            {
                return null;
            }

            // Brystprotese, Naringsmiddel and MedForbMatr are each converted on their own and only
            // when present. A missing part stays null, and each result is cast to its 2013-10-08
            // class, as Forskrivning is above.
            return new M1.V2013_10_08.ReseptDokHandelsvare
            {
                Varegruppekode = reseptDok.Varegruppekode,
                Antall = reseptDok.Antall,
                Merknad = reseptDok.Merknad,
                RefHjemmel = reseptDok.RefHjemmel,
                Bruksveiledning = reseptDok.Bruksveiledning,
                ProdGruppe = reseptDok.ProdGruppe,
                Brystprotese = reseptDok.Brystprotese == null ? null : (Forskrivning.V2013_10_08.Brystprotese)ConvertPart(reseptDok.Brystprotese.Untyped),
                Naringsmiddel = reseptDok.Naringsmiddel == null ? null : (Forskrivning.V2013_10_08.Naringsmiddel)ConvertPart(reseptDok.Naringsmiddel.Untyped),
                MedForbMatr = reseptDok.MedForbMatr == null ? null : (Forskrivning.V2013_10_08.MedForbMatr)ConvertPart(reseptDok.MedForbMatr.Untyped)
            };
        }

        /// <summary>
        /// A prescription part is converted by the converter registered for its own namespace, on a copy, so the
        /// source document is left as it was.
        /// </summary>
        private XElement ConvertPart(XElement part)
        {
            return this.ConvertNonRecursive(new XElement(part));
        }
    }
}
