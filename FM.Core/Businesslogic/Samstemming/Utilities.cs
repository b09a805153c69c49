using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using Xml.Schema.Linq;
using M1 = FM.Common.DataModel.M1.V2013_10_08;
using M25 = FM.Common.DataModel.M25.V2013_10_08;
using M251 = FM.Common.DataModel.M251.V2013_10_08;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Conversions and comparisons that samstemming, the M25 processing and the M25.1 generation share: the
    /// prescription document an M25 entry carries (base64), its stop (Seponering) as a TreatmentStop, and whether a
    /// received prescription differs from a stored one in the properties that make it another prescription.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// The entry's prescription document (ReseptDokLegemiddelB64: the UTF-8 XML of a ReseptDokLegemiddel) in the
        /// current M1 version. Null when the entry has none or its content is not XML.
        /// </summary>
        public static M1.ReseptDokLegemiddel ConvertReseptDokLegemiddel(byte[] reseptDokLegemiddelB64, IRootDocumentConverter converter)
        {
            if (reseptDokLegemiddelB64 == null || reseptDokLegemiddelB64.Length == 0)
            {
                return null;
            }

            XElement element;
            try
            {
                element = XElement.Parse(Encoding.UTF8.GetString(reseptDokLegemiddelB64));
            }
            catch (XmlException)
            {
                return null;
            }

            return (M1.ReseptDokLegemiddel)converter.ConvertDocument(element);
        }

        /// <summary>
        /// True when the entry names the health person who stopped it (role TreatmentStoppedBy): the stop was made
        /// by a user outside this installation, not by the registry's expiry.
        /// </summary>
        public static bool StoppedByExternalUser(M25.EnkeltoppforingLIB entry)
        {
            return entry?.Rolle != null && entry.Rolle.Any(r => r.Rolle1 != null && r.Rolle1.V == CodingSystems.RoleToPatientM25.TreatmentStoppedBy.V && r.Helseperson != null);
        }

        /// <summary>
        /// The stop of an M25 (2013-10-08) entry as a TreatmentStop; null when the entry is not stopped.
        /// </summary>
        public static TreatmentStop ConvertSeponering(M25.Seponering seponering, M1.ReseptDokLegemiddel resept, bool stoppedByExternalUser = false)
        {
            return seponering == null ? null : ConvertSeponering(seponering.Tidspunkt, seponering.Arsak, seponering.Merknad, stoppedByExternalUser);
        }

        /// <summary>
        /// The stop of an M25.1 entry as a TreatmentStop; null when the entry is not stopped.
        /// </summary>
        public static TreatmentStop ConvertSeponering(M251.Seponering seponering, M1.ReseptDokLegemiddel resept, bool stoppedByExternalUser = false)
        {
            return seponering == null ? null : ConvertSeponering(seponering.Tidspunkt, seponering.Arsak, seponering.Merknad, stoppedByExternalUser);
        }

        private static TreatmentStop ConvertSeponering(DateTime stopTime, CodedString reason, string comment, bool stoppedByExternalUser)
        {
            // The stop time is also the time the stop was made; no local user made it (StoppedByUserId stays null).
            return new TreatmentStop(stopTime)
            {
                Comment = comment,
                Reason = reason,
                ActionTime = stopTime,
                StoppedActivelyByUser = stoppedByExternalUser
            };
        }

        /// <summary>
        /// True when a received prescription document differs from the stored prescription's public M1 in what
        /// makes it another prescription: the medication, the dosing, the amount, the reiterations and the
        /// reimbursement. A stored prescription without an M1 always differs.
        /// </summary>
        public static bool KeyReseptDokPropertiesDiffer(M1.ReseptDokLegemiddel reseptDok, VibItem prescription)
        {
            var stored = prescription?.PublicM1Resept?.ReseptDokLegemiddel;
            if (reseptDok == null || stored == null)
            {
                return reseptDok != stored;
            }

            return !SameElement(Medication(reseptDok.Forskrivning), Medication(stored.Forskrivning))
                   || reseptDok.Forskrivning?.DosVeiledEnkel != stored.Forskrivning?.DosVeiledEnkel
                   || !SameElement(reseptDok.Forskrivning?.Dosering?.Select(d => d.Untyped), stored.Forskrivning?.Dosering?.Select(d => d.Untyped))
                   || reseptDok.Mengde?.V != stored.Mengde?.V || reseptDok.Mengde?.U != stored.Mengde?.U
                   || reseptDok.Antall != stored.Antall
                   || reseptDok.Reiterasjon != stored.Reiterasjon
                   || reseptDok.RefHjemmel?.V != stored.RefHjemmel?.V
                   || reseptDok.RefKode?.V != stored.RefKode?.V;
        }

        /// <summary>
        /// True when a received list item (M25) differs from the stored one in its key prescription properties (see
        /// KeyReseptDokPropertiesDiffer) or its treatment start.
        /// </summary>
        public static bool KeyLibItemPropertiesDiffer(VibItem existingVibItem, VibItem incomingVibItem)
        {
            if (existingVibItem == null || incomingVibItem == null)
            {
                return existingVibItem != incomingVibItem;
            }

            return existingVibItem.TreatmentStartDate?.Date != incomingVibItem.TreatmentStartDate?.Date
                   || KeyReseptDokPropertiesDiffer(incomingVibItem.PublicM1Resept?.ReseptDokLegemiddel, existingVibItem);
        }

        private static XElement Medication(FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning forskrivning)
        {
            XTypedElement medication = (XTypedElement)forskrivning?.LegemiddelMerkevare ?? (XTypedElement)forskrivning?.Legemiddelpakning
                ?? (XTypedElement)forskrivning?.LegemiddelVirkestoff ?? (XTypedElement)forskrivning?.Legemiddelblanding ?? forskrivning?.Legemiddeldose;
            return medication?.Untyped;
        }

        private static bool SameElement(XElement a, XElement b)
        {
            return a == null || b == null ? a == b : XNode.DeepEquals(a, b);
        }

        private static bool SameElement(System.Collections.Generic.IEnumerable<XElement> a, System.Collections.Generic.IEnumerable<XElement> b)
        {
            var left = a?.ToList() ?? new System.Collections.Generic.List<XElement>();
            var right = b?.ToList() ?? new System.Collections.Generic.List<XElement>();
            return left.Count == right.Count && left.Zip(right, XNode.DeepEquals).All(x => x);
        }
    }
}
