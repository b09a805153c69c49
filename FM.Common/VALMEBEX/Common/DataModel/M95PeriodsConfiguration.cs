/*
 * Holds one institution's M95 period choices, a default choice and an optional maximum period
 * length as a data contract. Clone copies every item into a new list but passes on the same
 * DefaultPeriod object. Equality compares items by value, in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace VALMEBEX.Common.DataModel
{
    /// <summary>
    /// Configuration for the available M95 periods
    /// M95 periods is package periods for multi-dose reseptliste.
    /// </summary>
    [DataContract]
    public class M95PeriodsConfiguration
    {
        /// <summary>
        /// Starts with an empty item list and no default or maximum, so Items is not null after
        /// this constructor.
        /// </summary>
        public M95PeriodsConfiguration(Guid institutionId)
        {
            this.InstitutionId = institutionId;
            this.Items = new List<M95PeriodsConfigurationItem>();
            this.DefaultPeriod = null;
            this.MaxLengthOfM95Period = null;
        }

        /// <summary>
        /// Keeps the given list itself, so later changes to the caller's list show here.
        /// </summary>
        public M95PeriodsConfiguration(Guid institutionId, IList<M95PeriodsConfigurationItem> items,  M95PeriodsConfigurationItem defaultPeriod, int? maxLengthOfM95Period)
        {
            this.InstitutionId = institutionId;
            this.Items = items;
            this.DefaultPeriod = defaultPeriod;
            this.MaxLengthOfM95Period = maxLengthOfM95Period;
        }

        [DataMember]
        public Guid InstitutionId { get; private set; }

        [DataMember]
        public IList<M95PeriodsConfigurationItem> Items { get; private set; }

        [DataMember]
        public int? MaxLengthOfM95Period { get; private set; }

        [DataMember]
        public M95PeriodsConfigurationItem DefaultPeriod { get; private set; }

        public M95PeriodsConfiguration Clone()
        {
            // Each item is rebuilt from its four values, so the copy shares no item with the
            // source list.
            return new M95PeriodsConfiguration(this.InstitutionId, new List<M95PeriodsConfigurationItem>(this.Items.Select(x => new M95PeriodsConfigurationItem(x.Id, x.Count, x.PeriodType, x.Text))), this.DefaultPeriod, this.MaxLengthOfM95Period);
        }
        
        private bool Equals(M95PeriodsConfiguration other)
        {
            // Both lists are sorted by Id before SequenceEqual, which calls the item's own Equals,
            // so the same items in a different order compare equal; the static Equals call treats
            // two null defaults as equal.
            return InstitutionId.Equals(other.InstitutionId) &&
                   Items.OrderBy(x => x.Id).SequenceEqual(other.Items.OrderBy(x => x.Id)) &&
                   MaxLengthOfM95Period == other.MaxLengthOfM95Period &&
                   Equals(DefaultPeriod, other.DefaultPeriod);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((M95PeriodsConfiguration) obj);
        }
    }
}
