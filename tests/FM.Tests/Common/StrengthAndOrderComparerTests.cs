/*
 * Builds comparers from lists of strengths, each ingredient in mg and ordered by its position. The
 * tests check two CompareTo cases. A product with fewer active ingredients sorts before one with
 * more, whichever side makes the call. A comparer with no ingredient list compares equal to a
 * single-ingredient product in both directions rather than throwing.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Common
{
    /// <summary>
    /// Products are sorted by the strengths of their active ingredients, position by position.
    /// </summary>
    public class StrengthAndOrderComparerTests
    {
        private static StrengthAndOrderComparer Product(params double[] strengths)
        {
            var ingredients = new List<SortedStrength>();
            for (var i = 0; i < strengths.Length; i++)
            {
                // The order follows the argument position: Product(5, 10) gives 5 mg at order 0
                // and 10 mg at order 1.
                ingredients.Add(new SortedStrength { Order = i, Strength = new PhysicalQuantity { V = strengths[i], U = "mg" } });
            }
            return new StrengthAndOrderComparer { ActiveIngredients = ingredients };
        }

        [Fact]
        public void A_product_with_fewer_ingredients_sorts_first_whichever_side_it_is_on()
        {
            var single = Product(5);
            var combined = Product(5, 10);

            Assert.True(single.CompareTo(combined) < 0);
            Assert.True(combined.CompareTo(single) > 0);
        }

        [Fact]
        public void A_product_without_an_ingredient_list_compares_without_error()
        {
            var unknown = new StrengthAndOrderComparer();

            Assert.Equal(0, Product(5).CompareTo(unknown));
            Assert.Equal(0, unknown.CompareTo(Product(5)));
        }
    }
}
