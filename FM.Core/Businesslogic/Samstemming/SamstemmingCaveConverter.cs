using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.KritiskInformasjon.V2013_04_25;
using FM.Common.Utilities;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// The CAVE (allergy and reaction) records of samstemming: a received allergy (M25/M9.12) becomes a cave record
    /// the way CaveUpdateItem builds one from a received message, signed by the sender named by the caller; a local
    /// record is shown as it stands. A received record can be added, discarded, linked and re-matched until
    /// samstemming settles it (PrepareSamstemmingList turns these off after an automatic update).
    /// </summary>
    public class SamstemmingCaveConverter : ISamstemmingCaveConverter
    {
        public SamstemmingCaveItem FromCaveInfo(CaveInfo item)
        {
            if (item == null)
            {
                return null;
            }

            return new SamstemmingCaveItem
            {
                CaveInfo = item,
                Disproved = item.Disproved,
                LastUpdated = item.UpdatedTimestamp
            };
        }

        public List<SamstemmingCaveItem> FromCaveInfoList(List<CaveInfo> item)
        {
            return item == null ? new List<SamstemmingCaveItem>() : item.Select(this.FromCaveInfo).Where(x => x != null).ToList();
        }

        public SamstemmingCaveItem FromAllergi(Allergi item, string senderName, string senderOrganization)
        {
            if (item == null)
            {
                return null;
            }

            // One new id is both CaveId and CaveGroupId: the received record starts its own chain, as its head.
            var caveId = SequentialGuid.NewGuid();
            var reaction = item.Legemiddelreaksjon;
            var hasBrandNameId = !string.IsNullOrEmpty(reaction?.MerkevareId);
            var caveInfo = new CaveInfo
            {
                ActiveSubstanceId = reaction?.VirkestoffId?.FirstOrDefault(),
                ATC = reaction?.Atc,
                BrandNameId = reaction?.MerkevareId,
                BrandName = hasBrandNameId ? reaction.Varenavn : null,
                BrandNameAtc = hasBrandNameId ? reaction.Atc : null,
                CaveId = caveId,
                CaveGroupId = caveId,
                Description = item.Kommentar,
                InactiveSubstanceReaction = reaction?.Hjelpestoffreaksjon == true,
                IsActive = !item.Avkreftet.GetValueOrDefault(false),
                Disproved = item.Avkreftet.GetValueOrDefault(false),
                IsHeadOfCaveChain = true,
                Name = hasBrandNameId
                    ? reaction.Varenavn
                    : reaction?.VirkestoffId != null && reaction.VirkestoffId.Any() ? reaction.Virkestoff?.FirstOrDefault() : null,
                RegistrationDate = item.Oppdatert,
                Signature = senderName ?? string.Empty,
                SignerOrganization = senderOrganization,
                Kilde = item.Kilde,
                Reaksjon = item.Reaksjon
            };

            return new SamstemmingCaveItem
            {
                CaveInfo = caveInfo,
                Disproved = caveInfo.Disproved,
                LastUpdated = item.Oppdatert,
                CanBeAdded = true,
                CanBeDiscarded = true,
                CanBeLinked = true,
                CanUpdateMatch = true
            };
        }

        /// <summary>
        /// A message without allergies (null) gives an empty list.
        /// </summary>
        public List<SamstemmingCaveItem> FromAllergiList(List<Allergi> item, string senderName, string senderOrganization)
        {
            return item == null
                ? new List<SamstemmingCaveItem>()
                : item.Select(x => this.FromAllergi(x, senderName, senderOrganization)).Where(x => x != null).ToList();
        }
    }
}
