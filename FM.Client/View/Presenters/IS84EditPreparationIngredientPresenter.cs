/*
 * Declares creating or editing a preparation ingredient. Both calls take the allowAdQs flag, an
 * optional package size and its unit, and return an IPreparationItem.
 */
using FM.Common.ClientServerApi;

namespace FM.Client.View.Presenters
{
    public interface IS84EditPreparationIngredientPresenter
    {
        IPreparationItem CreateNewIngredient(bool allowAdQs, double? packageSize, string packageUnit);
        IPreparationItem EditIngredient(IPreparationItem item, bool allowAdQs, double? packageSize, string packageUnit);
    }
}
