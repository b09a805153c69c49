using System;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    /// <summary>
    /// Holds who instituted the treatment (free text, an organisation or a health person) for
    /// the prescription editor (S15): shows it as text in the editor's field and gives it back
    /// for the prescription and the reimbursement conditions.
    /// </summary>
    public class S15InstitutedByHelper
    {
        private InstitutedBy institutedBy = new InstitutedBy();
        private Action<string> textChanged;

        /// <summary>
        /// Takes the prescription's value (none for a new prescription) and shows its text.
        /// </summary>
        public void Initialize(InstitutedBy value, Action<string> onTextChanged)
        {
            institutedBy = value?.Clone() ?? new InstitutedBy();
            textChanged = onTextChanged;
            textChanged?.Invoke(institutedBy.ToString());
        }

        /// <summary>
        /// The value to store on the prescription; null when nothing is given.
        /// </summary>
        public InstitutedBy CreateForVib()
        {
            return institutedBy.IsEmpty ? null : institutedBy.Clone();
        }
    }
}
