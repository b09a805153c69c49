/*
 * Builds a serializable item describing one cave entry, either from a local CaveInfo or from an
 * external Allergi record with its Sender and roles. The external constructor maps the Allergi's
 * Legemiddelreaksjon fields into a new CaveInfo. Both constructors then pass through
 * InitializeByCaveInfo, which copies display values onto the item's own properties. Null input
 * gives an item flagged IsEmpty whose display properties keep their defaults. The static helpers
 * read the signer name, HPR id and organisation from the sender chain, and return null or an empty
 * string when a link is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.KritiskInformasjon.V2013_04_25;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Utilities;

namespace FM.Common.DataModel
{
    /// <summary> CaveUpdateItem</summary>
    [DataContract]
    public class CaveUpdateItem
    {
        /// <summary> CaveUpdateItem</summary>


		public CaveUpdateItem(CaveInfo caveInfo)
        {
            // CaveInfo is stored even when it is null, so an empty local item keeps a null
            // CaveInfo.
            CaveInfo = caveInfo;
            IsLocal = true;
            if (caveInfo != null)
            {
                InitializeByCaveInfo(caveInfo);
            }
            else
            {
                // Empty item: Legemiddel, CaveId, IsActive and the other display properties stay
                // at their defaults (null, Guid.Empty, false).
                IsEmpty = true;
            }
        }

		public CaveUpdateItem(Allergi externalCave, Sender sender, bool showLastNameFirstInFullName, IEnumerable<Rolle>roles, string rfHerId)
        {
            // The first role whose Rolle1 is LibAnsvarligDoctor supplies an HPR id, which is
            // compared with the sender's to choose SignerRole; null roles or no match give null.
            Rolle lege = roles?.FirstOrDefault(x => x.Rolle1 == CodingSystems.RoleToPatientM25.LibAnsvarligDoctor);
            string reseptAnsvarligRolleHerID = lege?.Helseperson != null && lege.Helseperson.HprId != null
                ? lege.Helseperson.HprId.Id
                : null;

            // One sequential Guid serves as both CaveId and CaveGroupId, so the new entry heads
            // its own chain.
            Guid caveId = SequentialGuid.NewGuid();
            if (externalCave != null)
            {
                string senderHprId = ExtractSenderHprId(sender);
                // BrandName and BrandNameAtc are filled only when MerkevareId is non-empty, and
                // are null otherwise.
                bool hasBrandNameId = !string.IsNullOrEmpty(externalCave.Legemiddelreaksjon?.MerkevareId);

                // IsActive treats a missing Avkreftet as not refuted. InactiveSubstanceReaction is
                // true only when Hjelpestoffreaksjon is exactly true. Name is Varenavn when a
                // MerkevareId exists, else the first Virkestoff when VirkestoffId has entries,
                // else null. SignerRole is LibAnsvarligDoctor only when the doctor's HPR id is
                // non-null and equals the sender's.
                CaveInfo = new CaveInfo
                {
                    ActiveSubstanceId = externalCave.Legemiddelreaksjon?.VirkestoffId?.FirstOrDefault(),
                    ATC = externalCave.Legemiddelreaksjon?.Atc,
                    BrandNameId = externalCave.Legemiddelreaksjon?.MerkevareId,
                    BrandName = hasBrandNameId ? externalCave.Legemiddelreaksjon.Varenavn : null,
                    BrandNameAtc = hasBrandNameId ? externalCave.Legemiddelreaksjon.Atc : null,
                    CaveId = caveId,
                    CaveGroupId = caveId ,
                    Description = externalCave.Kommentar,
                    InactiveSubstanceReaction = externalCave.Legemiddelreaksjon?.Hjelpestoffreaksjon == true,
                    IsActive = !externalCave.Avkreftet.GetValueOrDefault(false),
                    IsHeadOfCaveChain = true,
                    Name = !string.IsNullOrEmpty(externalCave.Legemiddelreaksjon?.MerkevareId)
                        ? externalCave.Legemiddelreaksjon.Varenavn
                        : externalCave.Legemiddelreaksjon?.VirkestoffId != null &&
                          externalCave.Legemiddelreaksjon.VirkestoffId.Any()
                            ? externalCave.Legemiddelreaksjon.Virkestoff?.First()
                            : null,
                    RegistrationDate = externalCave.Oppdatert,
                    Signature = ExtractSenderName(sender, showLastNameFirstInFullName) ?? string.Empty,
                    SignerHprId = senderHprId,

                    SignerOrganization = ExtractSenderOrganization(
                        sender,
                        roles?.FirstOrDefault(x => x.Rolle1 == CodingSystems.RoleToPatientM25.Pharmacist),
                        rfHerId),

                    SignerRole = reseptAnsvarligRolleHerID != null && reseptAnsvarligRolleHerID == senderHprId
                        ? CodingSystems.RoleToPatientM25.LibAnsvarligDoctor
                        : null,
                    Kilde = externalCave.Kilde,
                    Reaksjon = externalCave.Reaksjon,
                };
                // Copies the new CaveInfo's values onto the display properties.
                InitializeByCaveInfo(CaveInfo);
            }
            else
            {
                IsEmpty = true;
            }
            // Set last, so both empty and filled external items are marked non-local.
            IsLocal = false;
        }

        /// <summary> Henter ut navn på sender med utgangspunkt i tittel og navn på sender organisation og helsepersonell</summary>
        public static string ExtractSenderName(Sender sender, bool showLastNameFirstInFullName)
        {
            // Any missing link in Sender, Organisation or HealthcareProfessional gives null; the
            // external constructor turns that into an empty Signature.
            if (sender == null || sender.Organisation == null || sender.Organisation.HealthcareProfessional == null)
            {
                return null;
            }
            return sender.Organisation.HealthcareProfessional.FullName(showLastNameFirstInFullName);
        }

        private static string ExtractSenderHprId(Sender sender)
        {
            if (sender == null)
            {
                return null;
            }
            Organisation organisation = sender.Organisation;
            if (organisation == null)
            {
                return null;
            }
            HealthcareProfessional healthcareProfessional = organisation.HealthcareProfessional;
            if (healthcareProfessional == null)
            {
                return null;
            }
            // Returns the Id of the first ident whose TypeId is Hpr, or null if there is none;
            // Idents itself is not null-checked.
            return healthcareProfessional.Idents.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Hpr)?.Id;
        }

        /// <summary> Henter ut navn på organisasjon</summary>
        public static string ExtractSenderOrganization(Sender sender, Rolle mutidosePharmacy ,string rfHerId)
        {
            // herId is the Id of the sender organisation's first Her-type ident, or an empty
            // string when the sender, the organisation or a match is missing.
            string herId = sender?.Organisation?.Ident.Where(ident => ident.TypeId?.V == CodingSystems.IdTypesForOrganizations.Her.V).Select(ident => ident.Id).FirstOrDefault()?? string.Empty;

            // A Her id that differs from rfHerId yields the sender's OrganisationName, and an
            // equal one yields an empty string. With no Her id, the pharmacist role's
            // Organisasjon.Inst is used when that role is present. Example: herId "A" with rfHerId
            // "B" returns OrganisationName.
            if (!string.IsNullOrEmpty(herId))
            {
                if (herId != rfHerId && sender != null)
                {
                    return sender.Organisation == null ? string.Empty : sender.Organisation.OrganisationName;
                }
            }
            else if (mutidosePharmacy != null)
            {
                return mutidosePharmacy.Organisasjon == null ? string.Empty : mutidosePharmacy.Organisasjon.Inst;
            }
            return string.Empty;
        }

        private void InitializeByCaveInfo(CaveInfo caveInfo)
        {
            AtcValue = caveInfo.ATC;
            // A null or whitespace Name falls back to the ATC display name (DN), or to null when
            // ATC is also null.
            Legemiddel = !string.IsNullOrWhiteSpace(caveInfo.Name)
                             ? caveInfo.Name
                             : caveInfo.ATC != null ? caveInfo.ATC.DN : null;
            ReaksjonValue = caveInfo.Reaksjon;
            KildeValue = caveInfo.Kilde;
            RegistrationTime = caveInfo.RegistrationDate;
            Kommentar = caveInfo.Description;
            CaveId = caveInfo.CaveId;
            IsActive = caveInfo.IsActive;
        }

        /// <summary>
        /// Parameterless constructor gives an empty item with a null CaveInfo and IsLocal left
        /// false.
        /// </summary>
        public CaveUpdateItem()
        {
            IsEmpty = true;
        }

        [DataMember]
        public CaveInfo CaveInfo { get; private set; }

        [DataMember]
        public CodedValue AtcValue { get; private set; }

        /// <summary>
        /// The ATC code value V, not its display name; null when there is no ATC.
        /// </summary>
        public string Atc
        {
            get
            {
                return AtcValue != null ? AtcValue.V : null;
            }
        }

        [DataMember]
        public string Legemiddel { get; private set; }
        
        [DataMember]
        public CodedValue ReaksjonValue { get; private set; }

        /// <summary>
        /// Display name (DN) of the reaction, or null when unset.
        /// </summary>
        public string Reaksjon
        {
            get
            {
                return ReaksjonValue != null ? ReaksjonValue.DN : null;
            }
        }

        [DataMember]
        public CodedValue KildeValue { get; private set; }

        public string Kilde
        {
            get
            {
                return KildeValue != null ? KildeValue.DN : null;
            }
        }

        /// <summary>
        /// RegistrationTime formatted as a short date in the current culture, or an empty string
        /// when there is no time.
        /// </summary>
        public string Oppdater
        {
            get
            {
                return RegistrationTime.HasValue ? RegistrationTime.Value.ToShortDateString() : string.Empty;
            }
        }

        [DataMember]
        public DateTime? RegistrationTime { get; private set; }

        [DataMember]
        public string Kommentar { get; private set; }

        [DataMember]
        public Guid CaveId { get; private set; }

        /// <summary>
        /// Not set by any constructor; callers assign it afterwards.
        /// </summary>
        [DataMember]
        public MultidoseVibItemOperations Operation { get; set; }

        [DataMember]
        public bool IsEmpty { get; set; }

        [DataMember]
        public bool ExecuteOperation { get; set; }

        [DataMember]
        public bool IsLocal { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }
}
