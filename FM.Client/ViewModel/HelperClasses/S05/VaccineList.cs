/*
 * Builds the vaccine rows of a medication list view model. VaccineList keeps only the LibItemInfo
 * entries flagged IsVaccine and wraps each one in a VaccineListItem. That item turns the raw entry
 * into display strings, font weights, visibilities and warning flags. Most dates equal to
 * DateTime.MinValue count as absent and show as empty text. The Helfo status is worked out in the
 * constructor and again whenever RefreshHelfoApplicationStatus is called; it is the only property
 * here whose setter raises a change notification, while the other properties read Item afresh on
 * each get.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S05
{
    using HelfoApplicationStatus = FM.Common.DataModel.Viewer.HelfoApplicationStatus;

    public class VaccineListItem : VibListItemBase<VaccineListItem, LibItemInfo>
    {
        /// <summary>
        /// Callback that receives this row's ListItemId when the warnings command runs; it may be
        /// null, and then the command does nothing.
        /// </summary>
        private readonly Action<Guid> showWarningsClicked;
        private readonly I18NProperties i18N;
        /// <summary>
        /// Backing field for StatusHelfo, written only through its setter by PopulateHelfoStatus.
        /// </summary>
        private string helfoStatus;

        public System.Windows.Input.ICommand ShowWarningsClicked
        {
            // Binds the command to ShowWarnings, so executing it forwards this row's ListItemId to
            // the callback the owner passed in.
            get { return Command.Is(ShowWarnings); }
        }

        private void ShowWarnings()
        {
            showWarningsClicked?.Invoke(ListItemId);
        }

        public string SistOppdatert
        {
            // Unlike the other dates in this class, this one is formatted with no
            // DateTime.MinValue check.
            get => i18N.ShortDate(Item.PrescriptionIssueDate);
        }

        public string VarerTil
        {
            // DateTime.MinValue marks a missing date and yields an empty string instead of a
            // formatted one.
            get => Item.VarerTil != DateTime.MinValue
                ? i18N.ShortDate(Item.VarerTil)
                : string.Empty;
        }

        public override string Name
        {
            get => Item.NavnFormStyrke;
        }

        public FontWeight SistOpdatertFontWeight
        {
            // Only registration-only prescriptions show the date in normal weight; every other
            // prescription type makes it bold.
            get => Item.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly
                ? FontWeights.Normal
                : FontWeights.Bold;
        }

        public string Bruk
        {
            get => Item.Bruk;
        }

        public string AtcCode
        {
            get => Item.AtcCode;
        }

        public string Bruksomrade
        {
            get => Item.Bruksomrade;
        }

        public string Dosering
        {
            // Trims surrounding whitespace; a null dosing text stays null through the
            // null-conditional call.
            get => Item.Dosering?.Trim();
        }

        public bool HasStructuredDosing
        {
            get => Item.HasStructuredDosing;
        }

        public string Virkestoff
        {
            get => Item.Virkestoff;
        }

        public string PackageInformation
        {
            get => Item.PackageInformation;
        }

        public string Utleveringsdato
        {
            get => Item.Utleveringsdato != DateTime.MinValue ? i18N.ShortDate(Item.Utleveringsdato) : string.Empty;
        }

        public string StatusHelfo
        {
            get { return helfoStatus; }
            // Raises a change notification so a bound view picks up the new text when
            // RefreshHelfoApplicationStatus recomputes it.
            protected set { helfoStatus = value; RaisePropertyChanged(x => x.StatusHelfo); }
        }

        public string StatusSlv
        {
            get
            {
                // Builds "status DN, date text", plus " - reason" only when a rejection reason is
                // present. A status with no reason gives just its DN, a comma and the localized
                // date text. With no Slv status the result is an empty string.
                var slvStatus = Item.StatusSlv;
                string slvStatusText = "";
                if (slvStatus != null)
                {
                    
                    var slvReason = string.IsNullOrEmpty(slvStatus.ReasonForRejection) ? "" : string.Format(" - {0}", I18N.S01SlvRejectReason(slvStatus.ReasonForRejection));
                    var slvDate = I18N.S01SlvStatusDate(I18N.ShortDate(slvStatus.StatusDate));
                    slvStatusText = string.Format("{0}, {1}{2}", slvStatus.Status.DN, slvDate, slvReason);
                }
                return slvStatusText;
            }
        }

        public string Refusjon
        {
            get => Item.RefusjonKode;
        }

        public string ReitUtl
        {
            get => Item.ReitUtl;
        }

        public string ReseptReservertForEkspederingAv
        {
            get => Item.ReseptReservertForEkspederingAv;
        }

        public Visibility ReseptReservertForEkspederingAvVisibility
        {
            get
            { 
                // Collapses the reservation line when the reserving party is null or empty, so no
                // blank label takes up space.
                return string.IsNullOrEmpty(Item.ReseptReservertForEkspederingAv) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public string Startet
        {
            get => Item.VibItemTreatmentStartDate != DateTime.MinValue
                ? i18N.ShortDate(Item.VibItemTreatmentStartDate)
                : string.Empty;
        }

        public string Seponert
        {
            get => Item.VibItemTreatmentStopDate != DateTime.MinValue
                ? i18N.ShortDate(Item.VibItemTreatmentStopDate)
                : string.Empty;
        }

        public string StoppedButNotRecalled
        {
            // Items in Vib never show this text; other items show it only when
            // RfStoppedAtTimeOfDayButNotRecalled is set.
            get => Item.InVib ? string.Empty : (Item.RfStoppedAtTimeOfDayButNotRecalled ? i18N.S01To05StoppedButNotRecalled : string.Empty);
        }

        public string Status
        {
            get => Item.Status;
        }

        public string OwnPrescription
        {
            get
            {
                // Answers yes only when the context has a user with a non-empty HprId equal to the
                // item's HprId; a null context or user counts as no.
                return context?.User == null || string.IsNullOrEmpty(context.User.HprId) ||
                       context.User.HprId != Item.HprId
                    ? i18N.UiNo
                    : i18N.UiYes;
            }
        }

        public bool IsRejectedBySlv
        {
            get => Item.IsRejectedBySlv;
        }

        /// <summary>
        /// Derived from CaveToolTip, which the constructor fills from the item's cave items;
        /// assigning CaveToolTip later changes this value but raises no notification.
        /// </summary>
        public bool HasCave => !string.IsNullOrWhiteSpace(CaveToolTip);

        public bool HasDoubleMedicationWarning => Item.HasDoubleMedicationWarning;

        public string DoubleMedicationToolTip
        {
            get
            {
                // Uses the tooltip that names an ATC level when the item carries one, and the
                // generic tooltip otherwise.
                return Item.AtcLevelForDoubleMedicationTooltip.HasValue ? I18N.S01To05DoubleMedicationOnAtcTooltip(Item.AtcLevelForDoubleMedicationTooltip) : I18N.S01To05DoubleMedicationNonOnAtcTooltip;
            }
        }

        public bool InteractionsUnknown => Item.InteractionsUnknown;
        public bool InteractionsUnknownPreparationItems => Item.InteractionsUnknownPreparationItems;
        public bool HasRedInteraction => Item.HasRedInteraction;
        public bool HasOrangeInteraction => Item.HasOrangeInteraction;
        public bool HasGreenInteraction => Item.HasGreenInteraction;

        public string InteractionToolTip
        {
            get
            {
                // Red partners come first, then orange, then green, each group sorted, and null
                // lists count as empty. Distinct keeps the first occurrence, so red [B, A] with
                // orange [A, C] lists A, B, C, with A counted in the red group. The text stays
                // empty unless at least one interaction flag is set, whatever the lists hold.
                var interactions = new List<string>();
                var interactsRedAgainst = Item.InteractsRedAgainst ?? new List<string>();
                var interactsOrangeAgainst = Item.InteractsOrangeAgainst ?? new List<string>();
                var interactsGreenAgainst = Item.InteractsGreenAgainst ?? new List<string>();

                interactions.AddRange(interactsRedAgainst.OrderBy(x => x));
                interactions.AddRange(interactsOrangeAgainst.OrderBy(x => x));
                interactions.AddRange(interactsGreenAgainst.OrderBy(x => x));

                return (HasRedInteraction || HasOrangeInteraction || HasGreenInteraction)
                    ? $"{i18N.S01To05InteractionToolTip}\n  {string.Join(",\n  ", interactions.Distinct())}"
                    : string.Empty;
            }
        }

        public bool HasSlvWarning
        {
            get => Item.HasSlvWarning;
        }

        public bool HasWarnings
        {
            // True if any warning at all applies; HasWarningsOtherThanSlv gathers every flag
            // except the Slv one.
            get => HasWarningsOtherThanSlv || HasSlvWarning;
        }

        public bool HasWarningsOtherThanSlv
        {
            get => HasCave || HasRedInteraction || HasOrangeInteraction || HasGreenInteraction || 
                   InteractionsUnknown || InteractionsUnknownPreparationItems || HasDoubleMedicationWarning;
        }

        /// <summary>
        /// Filled by the cave tooltip decorator in the constructor; HasCave, and through it both
        /// warning summaries, depend on it.
        /// </summary>
        public string CaveToolTip { get; set; }

        public string CannotRenewReasonNotFoundInFest
        {
            // Picks the Vib wording for items in Vib and the cannot-renew wording for the others;
            // empty when CannotRenewReasonNotFoundInFest is not set.
            get => Item.InVib && Item.CannotRenewReasonNotFoundInFest ? I18N.S01To05ItemNotFoundInFest :
                Item.CannotRenewReasonNotFoundInFest ? I18N.S01To05CannotRenewReasonNotFoundInFest : String.Empty;
        }

        public string CannotRenewReasonNotActiveInFest
        {
            // Stays empty whenever the not-found reason is set, so an item shows at most one of
            // the two Fest texts. Otherwise it picks the Vib or the cannot-renew wording as in the
            // property above.
            get => Item.InVib && Item.CannotRenewReasonNotActiveInFest && !Item.CannotRenewReasonNotFoundInFest ? I18N.S01To05ItemNotActiveInFest :
                Item.CannotRenewReasonNotActiveInFest && !Item.CannotRenewReasonNotFoundInFest ? I18N.S01To05CannotRenewReasonNotActiveInFest : String.Empty;
        }

        public override void RefreshHelfoApplicationStatus()
        {
            // Recomputes the status from the patient's current Helfo applications in the context;
            // the StatusHelfo setter then notifies the view.
            PopulateHelfoStatus(Item, context.Patient.HelfoApplication);
        }

        public VaccineListItem(LibItemInfo item, I18NProperties i18N, IContext context, IClock clock, 
            IRfStatusInformationProvider rfStatusInformationProvider,
            Action<Guid> showWarningsClicked, ICaveTooltipDecorator caveTooltipDecorator, 
            ICheckUserPrivilege checkUserPrivilege, IDraftChainTextProvider draftChainTextProvider) : 
            base(item, clock, context, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider)
        {
            // i18N has to be assigned before PopulateHelfoStatus runs, because its Draft case
            // reads this field.
            this.i18N = i18N;
            PopulateHelfoStatus(item, context.Patient.HelfoApplication);
            // Computed once here, so later changes to the item's cave items reach this row only if
            // a new row is built.
            CaveToolTip = caveTooltipDecorator.GenerateCaveTooltip(item.CaveItems, I18N.UiCaveTooltipFixedText);
            this.showWarningsClicked = showWarningsClicked;
        }

        private void PopulateHelfoStatus(LibItemInfo vibItem, IList<HelfoApplication> apps)
        {
            // Only these five reimbursement bases need a Helfo application; any other basis clears
            // the status text and returns early.
            bool doesMedicineItemRequireHelfoApplication = vibItem.Refusjonshjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3 ||
                                                           vibItem.Refusjonshjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis6 ||
                                                           vibItem.Refusjonshjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade ||
                                                           vibItem.Refusjonshjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3A ||
                                                           vibItem.Refusjonshjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3B;

            if (!doesMedicineItemRequireHelfoApplication)
            {
                StatusHelfo = string.Empty;
                return;
            }

            // Lookup order: an explicit HelfoApplicationId wins. Otherwise the latest application
            // is looked up by free-text medication id, preparation id or mapped brand name ids,
            // depending on the kind of item. A missing id or an empty brand name list leaves the
            // result null.
            var viewer = new HelfoApplicationsViewer(apps, clock);
            var statusText = string.Empty;
            var dateText = string.Empty;
            var justificationText = string.Empty;

            Tuple<HelfoApplicationStatus, HelfoApplication> statusAndApplication = null;
            if (vibItem.HelfoApplicationId != null)
            {
                statusAndApplication = viewer.GetApplicationAndStatusById(vibItem.HelfoApplicationId.Value);
            }
            else
            {
                if (vibItem.IsFreeText)
                {
                    if (vibItem.FreeTextMedicationId.HasValue)
                    {
                        statusAndApplication = viewer.GetLatestHelfoApplicationForFreeText(vibItem.FreeTextMedicationId.Value, null);
                    }
                }
                else if (vibItem.IsPreparation)
                {
                    if (vibItem.PreparationId.HasValue)
                    {
                        statusAndApplication = viewer.GetLatestHelfoApplicationForPreparation(vibItem.PreparationId.Value, null);
                    }
                }
                else
                {
                    var brandnameIds = vibItem.MappedLegemiddelMerkevareIds;
                    if (brandnameIds.Any())
                    {
                        statusAndApplication = viewer.GetLatestHelfoApplicationForBrandnames(brandnameIds, null);
                    }
                }
            }
            // A null result, or a status the switch does not handle, leaves statusText empty, and
            // the final status is then an empty string.
            if (statusAndApplication != null)
            {
                var app = statusAndApplication.Item2;
                switch (statusAndApplication.Item1)
                {
                    // Granted and Rejected take the decision date from the reply active at the
                    // clock's current time; with no active reply only the status word is set.
                    case HelfoApplicationStatus.Granted:
                        statusText = I18N.S01To05HelfoStatusGranted;
                        var reply = app.GetActiveReply(clock);
                        if (reply != null)
                        {
                            dateText = I18N.ShortDate(reply.DecisionDate);
                            if (!string.IsNullOrEmpty(reply.Justification))
                            {
                                justificationText = I18N.S01To05HelfoStatusJustification(reply.Justification);
                            }
                        }
                        break;
                    case HelfoApplicationStatus.Sent:
                        statusText = I18N.S01To05HelfoStatusSent;
                        dateText = I18N.ShortDate(app.ApplicationInfo.Sent);
                        break;
                    case HelfoApplicationStatus.Rejected:
                        statusText = I18N.S01To05HelfoStatusRejected;
                        var reject = app.GetActiveReply(clock);
                        if (reject != null)
                        {
                            dateText = I18N.ShortDate(reject.DecisionDate);
                            justificationText = I18N.S01To05HelfoStatusJustification(reject.Justification);
                        }
                        break;
                    case HelfoApplicationStatus.Draft:
                        statusText = i18N.S01To05HelfoStatusDraft;
                        break;
                }
            }

            // Joins the three parts with single spaces even when some are empty, so a draft gives
            // the draft text followed by two spaces. An empty statusText yields an empty string.
            StatusHelfo = string.IsNullOrEmpty(statusText) ? string.Empty : $"{statusText} {dateText} {justificationText}";
        }

        public bool IsMerged => Item.IsMerged;

        public string ItemSourceString
        {
            get
            {
                // The checks run in order and the first match wins. An item in Vib reports Vib
                // whatever its ItemSource, and the FromM25 and FromNonPaperM8 tests are tried
                // before the plain source comparisons below.
                if (Item.InVib)
                {
                    return I18N.S01To05SourceIsVib;
                }
                if (CodingSystems.ItemSource.FromM25(Item.ItemSource))
                {
                    return I18N.S01To05SourceIsPll;
                }
                if (CodingSystems.ItemSource.FromNonPaperM8(Item.ItemSource))
                {
                    return I18N.S01To05SourceIsDelviered;
                }
                if (Item.ItemSource == CodingSystems.ItemSource.Rf || Item.ItemSource == CodingSystems.ItemSource.M25 ||
                    Item.ItemSource == CodingSystems.ItemSource.M25FromRf)
                {
                    return I18N.S01To05SourceIsRf;
                }
                if (Item.ItemSource == CodingSystems.ItemSource.Kj ||
                    Item.ItemSource == CodingSystems.ItemSource.M25FromKj)
                {
                    return I18N.S01To05SourceIsKj;
                }
                if (Item.ItemSource == CodingSystems.ItemSource.Epj)
                {
                    return I18N.S01To05SourceIsEpj;
                }
                return I18N.S01To05SourceIsUnknown;
            }
        }

        public string DiscardedText => I18N.S05DiscardTopText;
    }

    public class VaccineList : VibListBase<VaccineList, VaccineListItem, LibItemInfo>
    {
        public VaccineList(IEnumerable<LibItemInfo> vibItems, IContext context, IClock clock, 
            IRfStatusInformationProvider rfStatusInformationProvider, ICaveTooltipDecorator caveTooltipDecorator, 
            ICheckUserPrivilege checkUserPrivilege, IDraftChainTextProvider draftChainTextProvider, Action<Guid> showWarnings = null)
        {
            // Only items with IsVaccine set become rows and the rest are dropped. Every row shares
            // the same services and callbacks, and a null showWarnings makes each row's warnings
            // command do nothing.
            foreach (var vaccineListItem in vibItems.Where(vibItem => vibItem.IsVaccine).Select(vibItem =>
                        new VaccineListItem(vibItem, I18N, context, clock, rfStatusInformationProvider, showWarnings, caveTooltipDecorator, checkUserPrivilege, draftChainTextProvider)))
            {
                Add(vaccineListItem);
            }
        }
    }
}
