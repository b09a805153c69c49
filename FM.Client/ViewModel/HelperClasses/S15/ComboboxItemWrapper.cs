/*
 * Pairs a combo box value with a flag that marks it as outdated, and shows the value's own
 * ToString text as the entry's label.
 */
namespace FM.Client.ViewModel.HelperClasses.S15
{
    public class ComboboxItemWrapper<T>
    {
        public T Item { get; private set; }
        public bool IsOutdated { get; private set; }

        public ComboboxItemWrapper(T item, bool isOutdated = false)
        {
            Item = item;
            IsOutdated = isOutdated;
        }

        public override string ToString()
        {
            return Item.ToString();
        }
    }
}
