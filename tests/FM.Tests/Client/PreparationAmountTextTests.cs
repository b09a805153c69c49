using FM.Client.ViewModel.HelperClasses.S14;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// An ingredient of a compounded preparation (S14) shows its amount, computed from strength
    /// and package size while no amount is entered.
    /// </summary>
    public class PreparationAmountTextTests
    {
        [Fact]
        public void Strength_and_package_size_without_a_unit_show_the_computed_amount()
        {
            var ingredient = new PreparationViewItem(null, "Salisylsyre", null, true, "Virkestoff", false, false, null)
            {
                Strength = "5",
                PackageSize = 200
            };

            Assert.Equal(1000, ingredient.GetAmountEnteredOrCalculated());
            Assert.StartsWith("1000", ingredient.AmountText);
        }
    }
}
