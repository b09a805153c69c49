/*
 * A BooleanControlItem with nothing added; it offers only the plain constructor and the on/off
 * action constructor of its base.
 */
using System;

namespace VALMEBEX.Client.ViewModel
{
    public class HospitalBooleanControlItem : BooleanControlItem
    {
        public HospitalBooleanControlItem(string id, string value) : base(id, value) { }

        public HospitalBooleanControlItem(string id, string value, Action onValue, Action onNotValue)
            : base(id, value, onValue, onNotValue)
        {

        }
    }
}
