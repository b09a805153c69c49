/*
 * Shared base for Nib and Fib template rows, holding a name, long name, usage instructions and
 * lock flag. Subclasses copy these values from their item, or the prescription constructor copies
 * them from trade-goods data.
 */
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public abstract class NibFibTemplateItem<TItemInfo> : BaseTemplateItem<TItemInfo> where TItemInfo : VibItemInfoBase
    {
        protected NibFibTemplateItem(I18NProperties i18N) : base(i18N)
        {
        }

        protected NibFibTemplateItem(TItemInfo item, I18NProperties i18N, bool expanded) : base(item, i18N, expanded)
        {
        }

        /// <summary>
        /// Uses the i18N-only base constructor, so Item stays null and the item-derived properties
        /// return null; rows built this way always start expanded.
        /// </summary>
        protected NibFibTemplateItem(HandelsvarePrescriptionData prescriptionData, HandelsvareInfo handelsvareInfo, I18NProperties i18N)
            : base(i18N)
        {
            Expanded = true;
            // Uses the material's Navn when MedForbMatr is set, otherwise the product group's DN.
            Name = handelsvareInfo.MedForbMatr != null ? ((FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr)handelsvareInfo.MedForbMatr).Navn : handelsvareInfo.ProductGroupNr.DN;
            // LongName is the matching code's OT, or Name when no code's V equals the product
            // group's V.
            var reason = CodingSystems.ReimbursementBasisOfMedicalReasons.All.Where(code => code.V == handelsvareInfo.ProductGroupNr.V).FirstOrDefault();
            LongName = reason != null ? reason.OT : Name;
            UsageInstructions = prescriptionData.HandelsvareBruksveiledning;
            IsLocked = prescriptionData.PrescriptionProperties.IsLocked;
        }

        public string Name { get; protected set; }

        public string LongName { get; protected set; }

        public string UsageInstructions { get; protected set; }

        public bool IsLocked { get; protected set; }
    }
}
