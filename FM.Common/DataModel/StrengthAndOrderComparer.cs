using System.Collections.Generic;
using System.Linq;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Represents the strength and order of the substances of a product.
    /// </summary>
    public class StrengthAndOrderComparer : IStrengthAndOrderComparer, System.IComparable
    {
        /// <summary>
        /// Gets or sets the strength and order ordered by order.
        /// </summary>
        /// <value>The strength and order ordered by order.</value>
        public IList<SortedStrength> ActiveIngredients { get; set; }

        #region IComparable Members

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has the following meanings: Value Meaning Less than zero This object is less than the <paramref name="obj"/> parameter.Zero This object is equal to <paramref name="obj"/>. Greater than zero This object is greater than <paramref name="obj"/>.
        /// </returns>
        public int CompareTo(object obj)
        {
            // Throws InvalidCastException when obj is of another type; a null obj yields 0.
            var cmp = (StrengthAndOrderComparer)obj;
            var result = 0;
            if (this.ActiveIngredients != null && cmp != null && cmp.ActiveIngredients != null)
            {
                // Positions run from 0 to the longer list's count minus one and are looked up by Order,
                // not by list index, so ingredients are expected to carry orders 0..n-1.
                for (var i = 0; i < System.Math.Max(this.ActiveIngredients.Count, cmp.ActiveIngredients.Count); i++) // For all positions in the list of substances
                {
                    var order = i;
                    var firstItem =
                        this.ActiveIngredients.Where(ingredient => ingredient.Order == order).FirstOrDefault();
                    var secondItem =
                        cmp.ActiveIngredients.Where(ingredient => ingredient.Order == order).FirstOrDefault();
                    // When either side has no ingredient at this position, the product with more
                    // ingredients sorts later, e.g. 2 against 3 gives a negative result.
                    if (firstItem == null || secondItem == null)
                    {
                        return this.ActiveIngredients.Count.CompareTo(cmp.ActiveIngredients.Count);
                    }
                    // An ingredient without a strength makes the two products compare as equal
                    // from here on.
                    if (firstItem.Strength == null)
                    {
                        return 0;
                    }
                    // Both items were chosen by the same order, so in practice the strengths
                    // decide.
                    result = firstItem.Order != secondItem.Order
                                 ? firstItem.Order.CompareTo(secondItem.Order)
                                 : firstItem.Strength.CompareTo(secondItem.Strength);
                    // The first position with differing strengths decides the outcome.
                    if (result != 0)
                    {
                        break;
                    }
                }
            }
            return result;
        }
        #endregion
    }
}
