/*
 * Kinds of entry in a user combobox: nothing selected, a single user, or all users.
 */
namespace FM.Client.ViewModel.HelperClasses.S40
{
    public enum UserTupleComboboxItemTypes
    {
        NothingSelected,
        SingleUser,
        AllUsers,
    }
}
