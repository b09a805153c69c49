using System.Linq;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Texts the main window's closing (001) and the patient view use that no other piece of this
    /// class defines, with their default (English) texts; the Norwegian texts come from the
    /// translations file like all others.
    /// </summary>
    public partial class I18NProperties
    {
        /// <summary>
        /// Runs with the other static initialisers, before the static constructor creates Instance.
        /// </summary>
        private static readonly bool AddedTextsDefined = DefineAddedTexts();

        private static bool DefineAddedTexts()
        {
            Define("S00PopupPatientHasUnsentItemsDialogTitle", @"Unsent prescriptions");
            Define("S00PopupPatientHasUnsentItemsTitle", @"The patient has prescriptions that are not sent");
            Define("S00PopupPatientHasUnsentItemsMessage", @"Prescriptions waiting to be sent/printed are not sent if the window is closed now.");
            Define("S00PopupPatientHasUnsentItemsQuestion", @"Do you want to close anyway?");
            Define("S100NoMedicineReviewDone", @"No medicine review has been done");
            Define("S81OkButonDoctor", @"Mark as read");
            return true;
        }

        public string S00PopupPatientHasUnsentItemsDialogTitle { get { return Translate("S00PopupPatientHasUnsentItemsDialogTitle"); } }
        public string S00PopupPatientHasUnsentItemsTitle { get { return Translate("S00PopupPatientHasUnsentItemsTitle"); } }
        public string S00PopupPatientHasUnsentItemsMessage { get { return Translate("S00PopupPatientHasUnsentItemsMessage"); } }
        public string S00PopupPatientHasUnsentItemsQuestion { get { return Translate("S00PopupPatientHasUnsentItemsQuestion"); } }
        public string S100NoMedicineReviewDone { get { return Translate("S100NoMedicineReviewDone"); } }
        public string S81OkButonDoctor { get { return Translate("S81OkButonDoctor"); } }

        /// <summary>
        /// True when every defined text has a Norwegian translation that is not blank (the
        /// -TCCheckTranslations switch reports this).
        /// </summary>
        public bool AllStringsHaveBeenTranslated()
        {
            return GetTranslationDocument("no").Root.Elements("string")
                .All(x => !string.IsNullOrWhiteSpace((string)x.Element("value")));
        }
    }
}
