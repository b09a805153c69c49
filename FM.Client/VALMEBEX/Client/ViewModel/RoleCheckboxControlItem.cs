/*
 * Checkbox row whose caption is chosen by the ending of its id, falling back to the raw id.
 */
using System;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Represents privileges, value is either "1" or "0". Used for checkboxes
    /// </summary>
    public class RoleCheckboxControlItem : BooleanControlItem
    {
        public RoleCheckboxControlItem(string id, string value) : base(id, value) { }

        public override string Caption
        {
            get
            {
                // The checks run in order and the first matching suffix wins. An id ending in
                // "DoubleSign.FromAssistant" does not end in "DoubleSign", so it reaches its own
                // check.
                if (Id.EndsWith("Draft"))
                {
                    return I18NProperties.Instance.S34CreateDraftLabel;
                }

                if (Id.EndsWith("DoubleSign"))
                {
                    return I18NProperties.Instance.S34DoubleSignLabel;
                }

                if (Id.EndsWith("DoubleSign.FromAssistant"))
                {
                    return I18NProperties.Instance.S34DoubleSignFromAssistants;
                }

                if (Id.EndsWith("RemoveLib"))
                {
                    return I18NProperties.Instance.S34RemoveLibLabel;
                }

                // An id with none of these endings is shown as its own caption.
                return Id;
            }
        }
    }
}
