/*
 * Template row for a FibItemInfo, filled from the item's name, usage instructions and lock flag. A
 * second constructor builds the row from prescription data through the shared base.
 */
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class FibTemplateItem : NibFibTemplateItem<FibItemInfo>
    {
        public FibTemplateItem(FibItemInfo item, I18NProperties i18N, bool expanded = false) : base(item, i18N, expanded)
        {
            Name = Item.MedDisposableName;
            // Takes the first reimbursement code whose V equals MedDisposableCode; when none
            // matches, LongName falls back to Name.
            var reason = CodingSystems.ReimbursementBasisOfMedicalReasons.All.Where(code => code.V == Item.MedDisposableCode).FirstOrDefault();
            LongName = reason != null ? reason.OT : Name;
            UsageInstructions = Item.UsageInstructions;
            IsLocked = Item.IsLocked;
        }

        public FibTemplateItem(HandelsvarePrescriptionData prescriptionData, HandelsvareInfo handelsvareInfo, I18NProperties i18N) 
            : base(prescriptionData, handelsvareInfo, i18N)
        {
        }
    }
}
