/*
 * Combobox entry holding a type and a (text, id) pair; Text and Id read Item1 and Item2 of the
 * stored pair on each access.
 */
using System;

namespace FM.Client.ViewModel.HelperClasses.S40
{
    public class UserTupleComboboxItem
    {
        private readonly UserTupleComboboxItemTypes type;
        private readonly Tuple<String, Guid> tuple;

        public UserTupleComboboxItem(UserTupleComboboxItemTypes type, Tuple<String, Guid> tuple)
        {
            this.type = type;
            this.tuple = tuple;
        }

        public string Text
        {
            get { return tuple.Item1; }
        }

        public Guid Id
        {
            get { return tuple.Item2; }
        }

        public UserTupleComboboxItemTypes Type
        {
            get { return type; }
        }
    }
}
