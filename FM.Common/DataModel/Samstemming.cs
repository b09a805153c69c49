using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.ClientServerApi;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Result of reconciling the local medication list and warnings with an external list, sent to
    /// the client through the data contract.
    /// </summary>
    [DataContract]
    public class Samstemming
    {
        [DataMember]
        public bool IsLibFromMDDoctor { get; set; }
        [DataMember]
        public List<SamstemmingLibPair> LibItems { get; set; }
        [DataMember]
        public List<SamstemmingCavePair> CaveItems { get; set; }
        [DataMember]
        public bool IsLibFromPharmacy { get; set; }
        [DataMember]
        public bool HasM251Message { get; set; }
        [DataMember]
        public bool HasM252Message { get; set; }
        [DataMember]
        public string M25Sender { get; set; }
        [DataMember]
        public string M25Organization { get; set; }
        [DataMember]
        public DateTime? M25Date { get; set; }
        [DataMember]
        public bool ContainedDuplicatedLibIds { get; set; } 
        [DataMember]
        public M25MessageType M25MessageType { get; set; }
        [DataMember]
        public bool HasMDPharmacy { get; set; }
        /// <summary>
        /// Null if lib is from pharmacy (i.e. no M96). Pakkeinfo is the shipper info (and receiving pharmacy id)
        /// </summary>
        public Pakkeinfo PakkeInfo { get; set; }

        /// <summary>
        /// No DataMember attribute, so this list, PakkeInfo and the M251 fields below are not sent
        /// over the data contract.
        /// </summary>
        public IList<VibItemInfoBase> VibItemsFromM96 { get; set; }

        /// <summary>
        /// Indicates if the M96 message looked trying to sync was sent from MDDoctor regarding a prescription that
        /// is considered regular by Winlink.
        /// </summary>
        public bool M96HasNonLibPrescriptions { get; set; }
        [DataMember]
        public Guid? M25MessageId { get; set; }
        /// <summary>
        /// Will inform the client that the user publishing a 251 message may not be the one suppsed to act on it.
        /// This should be set to false when the user manually resolves a merging conflict.
        /// </summary>
        [DataMember]
        public bool NotifyDifferentUserForm251 { get; set; }

        public DateTime? M251Date { get; set; }
        public string M251Organization { get; set; }
    }

    /// <summary>
    /// Pairs one local entry with its external counterpart. Either side may be null.
    /// </summary>
    [DataContract]
    public class SamstemmingLibPair
    {
        [DataMember]
        public SamstemmingItem Local { get; set; }
        [DataMember]
        public SamstemmingItem External { get; set; }
        /// <summary>
        /// Decides if the vib items in a this pair are (soft) equal or not. Soft equality here meaning that
        /// for instance a dosage difference would be considered equal since these items must be considered as one
        /// on the client.
        /// </summary>
        public bool DrugsAreEqual()
        {
            var areEqual = true;

            // Only a local lib item paired with an external LibItemInfo is compared. Any other
            // combination, including a missing side, keeps the pair equal by default.
            if(Local?.LocalLibItemInfo != null && External?.ExternalVibItem is LibItemInfo)
            {
                var localDrug = GetMedication(Local.LocalLibItemInfo);
                var externalDrug = GetMedication((LibItemInfo)External.ExternalVibItem);

                // Compares identifiers as strings, so two freetext entries whose ids print the
                // same count as the same drug. When both identifiers are null the pair counts as
                // equal.
                areEqual = localDrug == externalDrug;
            }

            return areEqual;
        }

        public bool AreEqual
        {
            get
            {
                // A missing local item is never equal. The ExternalAndLocalConsideredEqual flag
                // overrides the item comparison, and it is checked first so IsEqual is skipped
                // when the flag is set.
                return Local != null && (this.ExternalAndLocalConsideredEqual || Local.IsEqual(External));
            }
        }

        /// <summary>
        /// Get the identifying values of the medication (i.e. regular drug id, preparation id or freetext detail id).
        /// </summary>
        /// <param name="item">LibItemInfo item</param>
        /// <returns>Identifying value as a string</returns>
        private static string GetMedication(LibItemInfo item)
        {
            if(item == null)
            {
                return null;
            }

            // The checks run in order freetext, then preparation, then regular drug. An item
            // flagged as both freetext and preparation therefore uses its freetext id.
            if(item.IsFreeText)
            {
                return item.FreeTextMedicationId.ToString();
            } 
            if (item.IsPreparation)
            {
                return item.PreparationId.ToString();
            }
            return item.LegemiddelId;
        }

        [DataMember]
        public bool LocalIsNewer { get; set; }

        [DataMember]
        public bool ExternalAndLocalConsideredEqual { get; set; }

        public bool IsRegisteringAsMultidoseResponsible { get; set; }
    }


    [DataContract]
    public class ShipmentLocation
    {
        /// <summary>
        /// Null for a clinic location.
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; } // only relivant for pharmacy, null for clinic
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string PostCode { get; set; }
        [DataMember]
        public string City { get; set; }
    }


    /// <summary>
    /// One period of a short dose schedule, giving an amount over a number of days.
    /// </summary>
    [DataContract]
    public class ShortDosePeriod
    {
        [DataMember]
        public double Amount { get; set; }
        [DataMember]
        public int Days { get; set; }
        [DataMember]
        public System.Xml.Linq.XElement DoseringXml { get; set; }
        /// <summary>
        /// Dosering is not serialized itself and is derived from DoseringXml on every read. Setting
        /// it stores the untyped XML, and null clears both.
        /// </summary>
        public Dosering Dosering { get { return this.DoseringXml == null ? null : (Dosering)this.DoseringXml; } set { this.DoseringXml = value == null ? null : value.Untyped; } }
    }

    [DataContract]
    public class ShortDoseEncoding
    {
        [DataMember]
        public IList<ShortDosePeriod> Periods { get; set; }
        [DataMember]
        public bool LimitedMaxDays { get; set; }
        [DataMember]
        public string ShortDoseValue { get; set; }
    }
}
