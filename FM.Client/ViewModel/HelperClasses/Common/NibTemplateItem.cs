/*
 * Display model for a NibItemInfo template line, built either from that item or, through the
 * shared base, from handelsvare prescription data. The long name is the OT of the reimbursement
 * code whose V equals the item's nutrition code. When no code matches, it falls back to the short
 * name.
 */
using System.Linq;

using FM.Common.ClientServerApi;
using FM.Common.Framework.I18N;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class NibTemplateItem : NibFibTemplateItem<NibItemInfo>
    {
        public NibTemplateItem(NibItemInfo item, I18NProperties i18N, bool expanded = false)
            : base(item, i18N, expanded)
        {
            Name = Item.NutritionName;
            var allergy = CodingSystems.ReimbursementBasisOfMedicalReasons.All.Where(code => code.V == Item.NutritionCode).FirstOrDefault();
            LongName = allergy != null ? allergy.OT : Name;
            UsageInstructions = Item.UsageInstructions;
            IsLocked = Item.IsLocked;
        }

        public NibTemplateItem(HandelsvarePrescriptionData prescriptionData, HandelsvareInfo handelsvareInfo, I18NProperties i18N)
            : base(prescriptionData, handelsvareInfo, i18N)
        {
        }
    }
}
