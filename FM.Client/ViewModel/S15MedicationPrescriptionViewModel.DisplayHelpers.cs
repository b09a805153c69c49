/*
 * Derives display values for the prescription view from S15PrescribableItem and related text
 * properties: a tooltip, a visibility for structured dosing, and dosing text with an intake rule
 * appended. None of these helpers changes state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        /// <summary>
        /// Returns null when there is no item, or when the item is neither a preparation nor a
        /// package.
        /// </summary>
        private string GetMedicationDescriptionTooltip()
        {
            string toolTip = null;

            if (S15PrescribableItem != null)
            {
                if (S15PrescribableItem.IsPreparation)
                {
                    toolTip = S15PrescribableItem.MedicationDescriptionString;
                }
                else if (S15PrescribableItem.IsLegemiddelPakning)
                {
                    IList<Pakningsinfo> packageInfo = S15PrescribableItem.PackageInfo;
                    if (packageInfo.Any())
                    {
                        // Entries without a package type are skipped and duplicate names are
                        // merged, so types A, A, B give "A, B". Since toolTip starts as null, +=
                        // yields just the formatted text.
                        IEnumerable<string> packageInfoDictinct = packageInfo.Where(x => x.Pakningstype != null).Select(x => x.Pakningstype.DN).Distinct();
                        toolTip += I18N.S15MedicationDescriptionTooltip(string.Join(", ", packageInfoDictinct));
                    }

                }
            }

            return toolTip;
        }

        private System.Windows.Visibility GetStructuredDoseVisibility()
        {
            if (S15PrescribableItem != null && S15PrescribableItem.IsLegemiddelPakning)
            {
                IList<Pakningsinfo> packageInfo = S15PrescribableItem.PackageInfo;
                // Counts entries with a type, not distinct names, so two entries of the same type
                // still collapse the section.
                if (packageInfo.Any() && packageInfo.Count(x => x.Pakningstype != null) > 1)
                {
                    return System.Windows.Visibility.Collapsed;
                }
            }

            return System.Windows.Visibility.Visible;
        }

        private string DssnTextWithForholdsRegel
        {
            get
            {
                var returnvalue = DssnText;
                // The newline is added only when DssnText is non-empty, so a rule on its own has
                // no leading line break.
                if (!string.IsNullOrWhiteSpace(ForholdsRegelVedInntakText))
                {
                    if (!String.IsNullOrEmpty(returnvalue))
                    {
                        returnvalue += Environment.NewLine;
                    }
                    returnvalue += ForholdsRegelVedInntakText;
                }
                return returnvalue;
            }
        }


    }


}
