/*
 * Holds an optional number V with a unit string U and gives it value equality and ordering.
 * Equality, through Equals and the == and != operators, matches any IPhysicalQuantity with equal V
 * and U, with PQ accepted on either side. Ordering tries three steps in turn: scaling both values
 * through UnitConversionTable when both units are listed with the same Unit, comparing the numbers
 * when U is identical, and finally comparing the text "V U".
 */
using System;
using FM.Common.DataModel.Stds;
using System.Linq;
using FM.Common.Utilities;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PhysicalQuantity : IPhysicalQuantity, IComparable
    {
        [DataMember]
        public double? V { get; set; }

        [DataMember]
        public string U { get; set; }

        public static bool operator ==(PhysicalQuantity pq1, PhysicalQuantity pq2)
        {
            return Eq(pq1, pq2);
        }

        public static bool operator !=(PhysicalQuantity pq1, PhysicalQuantity pq2)
        {
            return !Eq(pq1, pq2);
        }

        public static implicit operator PhysicalQuantity(PQ pq)
        {
            return pq == null ? null : new PhysicalQuantity(pq);
        }

        public static bool operator ==(PhysicalQuantity pq1, PQ pq2)
        {
            return Eq(pq1, pq2);
        }

        public static bool operator ==(PQ pq2, PhysicalQuantity pq1)
        {
            return Eq(pq1, pq2);
        }

        public static bool operator !=(PhysicalQuantity pq1, PQ pq2)
        {
            return !Eq(pq1, pq2);
        }

        public static bool operator !=(PQ pq2, PhysicalQuantity pq1)
        {
            return !Eq(pq1, pq2);
        }

        /// <summary>
        /// Parameters are typed object, so these null checks are reference checks and do not
        /// re-enter the overloaded ==. Two nulls are equal; otherwise Equals runs on whichever side
        /// is not null, with the other side as its argument.
        /// </summary>
        private static bool Eq(object pq1, object pq2)
        {
            if (pq1 == null && pq2 == null) 
                return true;

            return pq1 != null
                ? pq1.Equals(pq2)
                : pq2.Equals(pq1);
        }

        public PhysicalQuantity()
            : this(new PQ())
        {
            
        }

        /// <summary>
        /// Copies V and U out of any IPhysicalQuantity; the implicit conversion relies on it and
        /// maps a null PQ to null.
        /// </summary>
        private PhysicalQuantity(IPhysicalQuantity wrapped)
        {
            V = wrapped.V;
            U = wrapped.U;
        }

        /// <summary>
        /// A null V equals only a null V. Objects that are not an IPhysicalQuantity fall back to
        /// reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as IPhysicalQuantity;

            if (other != null)
            {
                return other.V == V && other.U == U;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Equal instances share V and U and therefore the same ToString text, which keeps the hash
        /// consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Can be used with ==, !=, &gt; and &lt; operators with semantic meaning based on known U types (such as mg, g, kg).
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = obj as IPhysicalQuantity;

            // Anything that is not an IPhysicalQuantity, null included, sorts before this
            // instance.
            if (other == null)
            {
                return 1;
            }

            if (AreKnownUnitsAndCanBeCompared(other))
            {
                return CompareBasedOnKnownUnitTypes(other);
            }

            if (U == other.U && V.HasValue && other.V.HasValue)
            {
                return V.Value.CompareTo(other.V.Value);
            }

            // Used when the units differ or a value is missing: a culture-sensitive compare of "V
            // U" text, where a null V yields text such as " mg".
            return $"{V} {U}".CompareTo($"{other.V} {other.U}");
        }

        public override string ToString()
        {
            return $"{(V.HasValue ? V.Value.ToString() : string.Empty)} {(U ?? string.Empty)}".Trim();
        }

        private bool AreKnownUnitsAndCanBeCompared(IPhysicalQuantity other)
        {
            var items = GetUnitConversionTableItems(other);
            var thisItem = items.Item1;
            var otherItem = items.Item2;

            return thisItem != null && otherItem != null && thisItem.Unit == otherItem.Unit && (V.HasValue && other.V.HasValue);
        }

        /// <summary>
        /// Comparison based on "Scale" found in <see cref="UnitConversionTable"/>
        /// </summary>
        private int CompareBasedOnKnownUnitTypes(IPhysicalQuantity other)
        {
            var tableItems = GetUnitConversionTableItems(other);

            // Each value is multiplied by 10 to the power of its line's Scale.Scale; with scales
            // of -3 and 0, 500 against 1 becomes 0.5 against 1, so this instance compares lower.
            double thisValue = V.Value * Math.Pow(10, tableItems.Item1.Scale.Scale);
            double otherValue = other.V.Value * Math.Pow(10, tableItems.Item2.Scale.Scale);

            return thisValue.CompareTo(otherValue);
        }

        private Tuple<IUnitConversionTableLine, IUnitConversionTableLine> GetUnitConversionTableItems(IPhysicalQuantity other)
        {
            // SingleOrDefault yields null for a unit missing from the table and throws if two
            // lines share the same Representation.
            var thisItem = UnitConversionTable.All.SingleOrDefault(x => x.Representation.Equals(U));
            var otherItem = UnitConversionTable.All.SingleOrDefault(x => x.Representation.Equals(other.U));
            return new Tuple<IUnitConversionTableLine, IUnitConversionTableLine>(thisItem, otherItem);
        }
    }
}
