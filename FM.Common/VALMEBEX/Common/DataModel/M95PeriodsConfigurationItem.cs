/*
 * Holds one selectable M95 period: an Id, a count of a period type and a display text, all set
 * once through the constructor. Two items are equal when all four values match.
 */
using System;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace VALMEBEX.Common.DataModel
{
    /// <summary>
    /// Configuration entry for the available M95 periods
    /// </summary>
    [DataContract]
    public class M95PeriodsConfigurationItem
    {
        public M95PeriodsConfigurationItem(Guid id, int count, M95PeriodType periodType, string text)
        {
            this.Id = id;
            this.Count = count;
            this.PeriodType = periodType;
            this.Text = text;
        }
        [DataMember]
        public Guid Id { get; private set; }
        [DataMember]
        public int Count { get; private set; }
        [DataMember]
        public M95PeriodType PeriodType { get; private set; }
        [DataMember]
        public string Text { get; private set; }

        private bool Equals(M95PeriodsConfigurationItem other)
        {
            // string.Equals treats two null texts as equal and compares case-sensitively.
            return Id.Equals(other.Id) && Count == other.Count && PeriodType == other.PeriodType && string.Equals(Text, other.Text);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Because the types must match exactly, an instance of a derived class never equals a
            // base instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((M95PeriodsConfigurationItem) obj);
        }
    }
}
