/*
 * Supplies the localized display texts for a set of screens as read-only members of the shared
 * I18NProperties partial class, which derives from the common framework's I18NProperties. Each
 * member looks up one text through Translate, using a key string spelled exactly like the member
 * itself. Parameterless properties return that text as it is. Methods taking params object[] args
 * pass it to string.Format as a composite format string, so placeholders are filled from the
 * arguments. No state is kept here, and each read or call does a fresh lookup, so members can be
 * used in any order. Members are grouped into regions by key prefix.
 */
using VALMEBEX.Client.Framework;
using FM.Client.Framework;

namespace FM.Client.ViewModel
{
    public partial class I18NProperties : FM.Common.Framework.I18N.I18NProperties
    {

        #region S01

            /// <summary>
            /// The key is a separate string literal. Renaming the property with a refactoring tool
            /// leaves "S01To05AtcColumnHeader" unchanged, while editing only the literal changes
            /// which resource text is shown. Nothing is cached, so every get calls Translate again
            /// and reflects whatever it returns at the moment of the read.
            /// </summary>
            public string S01To05AtcColumnHeader
            {
                get { return Translate("S01To05AtcColumnHeader"); }
            }

            /// <summary>
            /// A plain property hands back the translated text untouched. Braces such as {0} in
            /// this translation are therefore not placeholders and would appear literally in the
            /// tooltip.
            /// </summary>
            public string S01To05GridColumnRfToolTipTechnicalError
            {
                get { return Translate("S01To05GridColumnRfToolTipTechnicalError"); }
            }

            /// <summary>
            /// The translated text becomes a composite format string. A call with one value gives
            /// args of length one. A placeholder index of args.Length or higher raises
            /// FormatException, and surplus arguments are ignored. A literal brace in this
            /// translation must be doubled as {{ or }}, or the call throws.
            /// </summary>
            public string S01To05GridColumnRfToolTipAppRecReceivedFromRf(params object[] args)
            {
                return string.Format(Translate("S01To05GridColumnRfToolTipAppRecReceivedFromRf"), args);
            }

            public string S01To05GridColumnRfToolTipReadyToBeSent
            {
                get { return Translate("S01To05GridColumnRfToolTipReadyToBeSent"); }
            }

            /// <summary>
            /// ReadyToBeSent, ReadyToBeRecalled and ReadyToBePrinted each read their own key, so
            /// every wording can be translated on its own. Choosing among them is left to the
            /// caller, since nothing here inspects any state.
            /// </summary>
            public string S01To05GridColumnRfToolTipReadyToBeRecalled
            {
                get { return Translate("S01To05GridColumnRfToolTipReadyToBeRecalled"); }
            }

            public string S01To05GridColumnRfToolTipReadyToBePrinted
            {
                get { return Translate("S01To05GridColumnRfToolTipReadyToBePrinted"); }
            }

            public string S01To05GridColumnRfToolTipHasBeenRecalled
            {
                get { return Translate("S01To05GridColumnRfToolTipHasBeenRecalled"); }
            }

            /// <summary>
            /// Worked example: if the translation for this key were "Recalled by {0}", then
            /// S01To05GridColumnRfToolTipRecalledBy("A") builds args = { "A" } and returns
            /// "Recalled by A". A call with no arguments would throw FormatException for that same
            /// translation.
            /// </summary>
            public string S01To05GridColumnRfToolTipRecalledBy(params object[] args)
            {
                return string.Format(Translate("S01To05GridColumnRfToolTipRecalledBy"), args);
            }

            public string S01To05GridColumnRfToolTipNotInRf
            {
                get { return Translate("S01To05GridColumnRfToolTipNotInRf"); }
            }

            public string S01To05GridColumnRfToolTipSentInCurrentSession
            {
                get { return Translate("S01To05GridColumnRfToolTipSentInCurrentSession"); }
            }

            /// <summary>
            /// Unknown is one more fixed key. No fallback between keys is chosen here, so which
            /// tooltip applies is decided by the caller.
            /// </summary>
            public string S01To05GridColumnRfToolTipUnknown
            {
                get { return Translate("S01To05GridColumnRfToolTipUnknown"); }
            }

            public string S01To05GridColumnRfToolTipEkspederbar
            {
                get { return Translate("S01To05GridColumnRfToolTipEkspederbar"); }
            }

            public string S01To05GridColumnRfToolTipPrescriptionRecalled
            {
                get { return Translate("S01To05GridColumnRfToolTipPrescriptionRecalled"); }
            }

            public string S01To05GridColumnRfToolTipK
            {
                get { return Translate("S01To05GridColumnRfToolTipK"); }
            }

            /// <summary>
            /// This text has its own key instead of being assembled from the ReadyToBeSent and K
            /// texts, so its wording does not change when either of those is edited.
            /// </summary>
            public string S01To05GridColumnRfToolTipReadyToBeSentWithKOnTop
            {
                get { return Translate("S01To05GridColumnRfToolTipReadyToBeSentWithKOnTop"); }
            }

            public string S01To05GridColumnRfToolTipPrinted
            {
                get { return Translate("S01To05GridColumnRfToolTipPrinted"); }
            }

            /// <summary>
            /// The OnAtc variant formats arguments, while the NonOnAtc variant below is a property.
            /// Swapping a call from one to the other changes both the key and the call syntax
            /// (parentheses and arguments versus plain property access).
            /// </summary>
            public string S01To05DoubleMedicationOnAtcTooltip(params object[] args)
            {
                return string.Format(Translate("S01To05DoubleMedicationOnAtcTooltip"), args);
            }

            public string S01To05DoubleMedicationNonOnAtcTooltip
            {
                get { return Translate("S01To05DoubleMedicationNonOnAtcTooltip"); }
            }

            /// <summary>
            /// The interaction tooltip, the unknown-interaction tooltip and the not-done text are
            /// three fixed keys. None takes arguments, so any detail shown with them has to be
            /// added by the caller.
            /// </summary>
            public string S01To05InteractionToolTip
            {
                get { return Translate("S01To05InteractionToolTip"); }
            }

            public string S01To05InteractionUnknownToolTip
            {
                get { return Translate("S01To05InteractionUnknownToolTip"); }
            }

            public string S01To05InteractionCheckNotDone
            {
                get { return Translate("S01To05InteractionCheckNotDone"); }
            }

            /// <summary>
            /// LegemiddelbrukFast, LegemiddelbrukVedBehov and LegemiddelbrukKur are separate keys.
            /// Mapping a value to one of them is not done in this class.
            /// </summary>
            public string S01To05LegemiddelbrukFast
            {
                get { return Translate("S01To05LegemiddelbrukFast"); }
            }

            public string S01To05LegemiddelbrukVedBehov
            {
                get { return Translate("S01To05LegemiddelbrukVedBehov"); }
            }

            public string S01To05LegemiddelbrukKur
            {
                get { return Translate("S01To05LegemiddelbrukKur"); }
            }

            public string S01To05InactiveGroupText
            {
                get { return Translate("S01To05InactiveGroupText"); }
            }

            /// <summary>
            /// string.Format uses the current culture, so a DateTime or number passed here is
            /// rendered by the thread's CurrentCulture. This also holds when the translation gives
            /// a format such as {0:d}, because the short-date pattern itself depends on culture.
            /// </summary>
            public string S01To05HelfoAppExpiredQuestion(params object[] args)
            {
                return string.Format(Translate("S01To05HelfoAppExpiredQuestion"), args);
            }

            /// <summary>
            /// The header, the question above and the two button texts are four independent keys.
            /// Changing the placeholders in the question's translation has no effect on these.
            /// </summary>
            public string S01To05HelfoAppExpiredHeader
            {
                get { return Translate("S01To05HelfoAppExpiredHeader"); }
            }

            public string S01To05HelfoAppExpiredNotRenewButtonText
            {
                get { return Translate("S01To05HelfoAppExpiredNotRenewButtonText"); }
            }

            public string S01To05HelfoAppExpiredDoRenewButtonText
            {
                get { return Translate("S01To05HelfoAppExpiredDoRenewButtonText"); }
            }

            /// <summary>
            /// An element of args that is null is written as an empty string. Passing a null
            /// literal as the only argument, as in S01To05HelfoStatusJustification(null), binds
            /// args itself to null, and string.Format then throws ArgumentNullException.
            /// </summary>
            public string S01To05HelfoStatusJustification(params object[] args)
            {
                return string.Format(Translate("S01To05HelfoStatusJustification"), args);
            }

            /// <summary>
            /// Granted, Sent and Rejected are read from three keys without arguments. The matching
            /// S10StatusSent further down is a different key, so the two "sent" texts can differ.
            /// </summary>
            public string S01To05HelfoStatusGranted
            {
                get { return Translate("S01To05HelfoStatusGranted"); }
            }

            public string S01To05HelfoStatusSent
            {
                get { return Translate("S01To05HelfoStatusSent"); }
            }

            public string S01To05HelfoStatusRejected
            {
                get { return Translate("S01To05HelfoStatusRejected"); }
            }

            public string S01To05ChangeToEReseptQuestion(params object[] args)
            {
                return string.Format(Translate("S01To05ChangeToEReseptQuestion"), args);
            }

            /// <summary>
            /// Unlike most button texts here, this one takes arguments, so the label itself can
            /// carry values. A caller passing nothing gets an empty args array, which works only
            /// while the translation contains no placeholders.
            /// </summary>
            public string S01To05ChangeToEReseptButtonText(params object[] args)
            {
                return string.Format(Translate("S01To05ChangeToEReseptButtonText"), args);
            }

            public string S01To05DoNotChangeToEReseptButtonText
            {
                get { return Translate("S01To05DoNotChangeToEReseptButtonText"); }
            }

            public string S01To05ChangeToEReseptHeader
            {
                get { return Translate("S01To05ChangeToEReseptHeader"); }
            }

            /// <summary>
            /// The ChangeRefHjemmel set follows the same layout as the ChangeToEResept set. The
            /// header and the declining button are properties, while the question and the
            /// confirming button are formatted methods.
            /// </summary>
            public string S01To05ChangeRefHjemmelHeader
            {
                get { return Translate("S01To05ChangeRefHjemmelHeader"); }
            }
            

            public string S01To05ChangeRefHjemmelQuestion(params object[] args)
            {
                return string.Format(Translate("S01To05ChangeRefHjemmelQuestion"), args);
            }

            public string S01To05ChangeRefHjemmelButtonText(params object[] args)
            {
                return string.Format(Translate("S01To05ChangeRefHjemmelButtonText"), args);
            }

            public string S01To05DoNotChangeRefHjemmelButtonText
            {
                get { return Translate("S01To05DoNotChangeRefHjemmelButtonText"); }
            }

            public string S01To05RenewStoppedHeader
            {
                get { return Translate("S01To05RenewStoppedHeader"); }
            }

            /// <summary>
            /// The past and future variants use separate keys, so each translation can place the
            /// same arguments in its own order. With args ("x", "y"), a translation "{1} … {0}"
            /// puts "y" first.
            /// </summary>
            public string S01To05RenewStoppedInPastQuestion(params object[] args)
            {
                return string.Format(Translate("S01To05RenewStoppedInPastQuestion"), args);
            }

            public string S01To05RenewStoppedInFutureQuestion(params object[] args)
            {
                return string.Format(Translate("S01To05RenewStoppedInFutureQuestion"), args);
            }

            /// <summary>
            /// A string[] passed here is expanded into args through array covariance. An int[] or
            /// any other value-type array is not convertible to object[], so it arrives as a single
            /// element and prints as its type name, e.g. "System.Int32[]".
            /// </summary>
            public string S01To05RenewStoppedReason(params object[] args)
            {
                return string.Format(Translate("S01To05RenewStoppedReason"), args);
            }

            public string S01To05RenewStoppedContinueButtonText
            {
                get { return Translate("S01To05RenewStoppedContinueButtonText"); }
            }

            public string S01To05RenewStoppedCancelButtonText
            {
                get { return Translate("S01To05RenewStoppedCancelButtonText"); }
            }

            /// <summary>
            /// The undo header, question and both buttons are plain lookups with no placeholders
            /// filled here.
            /// </summary>
            public string S01To05UndoHeader
            {
                get { return Translate("S01To05UndoHeader"); }
            }

            public string S01To05UndoQuestion
            {
                get { return Translate("S01To05UndoQuestion"); }
            }

            public string S01To05UndoContinueButtonText
            {
                get { return Translate("S01To05UndoContinueButtonText"); }
            }

            public string S01To05UndoCancelButtonText
            {
                get { return Translate("S01To05UndoCancelButtonText"); }
            }

            /// <summary>
            /// The import continue and cancel texts are separate from the undo and renew-stopped
            /// button keys, even where the wording may match, so each can be changed independently.
            /// </summary>
            public string S01To05ImportContinueButtonText
            {
                get { return Translate("S01To05ImportContinueButtonText"); }
            }

            public string S01To05ImportCancelButtonText
            {
                get { return Translate("S01To05ImportCancelButtonText"); }
            }

            /// <summary>
            /// Each stopped or deleted prescription state has its own key. No prescription data is
            /// examined in this class, so selecting the matching text is up to the caller.
            /// </summary>
            public string S01To05StoppedButNotRecalled
            {
                get { return Translate("S01To05StoppedButNotRecalled"); }
            }

            public string S01To05PrescriptionIsDeleted
            {
                get { return Translate("S01To05PrescriptionIsDeleted"); }
            }

            public string S01To05PrescriptionIsDeletedButRecallHasNotBeenSentToRf
            {
                get { return Translate("S01To05PrescriptionIsDeletedButRecallHasNotBeenSentToRf"); }
            }

            public string S01To05PrescriptionIsDeletedButIsPresentInRf
            {
                get { return Translate("S01To05PrescriptionIsDeletedButIsPresentInRf"); }
            }

            public string S01To05NoPrescriptionsReceivedFromRf
            {
                get { return Translate("S01To05NoPrescriptionsReceivedFromRf"); }
            }

            /// <summary>
            /// Only the translated format string is parsed for placeholders. Argument values
            /// containing braces, such as an error message with "{x}", are inserted as-is and
            /// cannot cause a FormatException.
            /// </summary>
            public string S01To05ErrorSendingMessages(params object[] args)
            {
                return string.Format(Translate("S01To05ErrorSendingMessages"), args);
            }

            /// <summary>
            /// The communication errors come in six pairs: CertificateError, MessageFault,
            /// ServiceNotReachable, ServiceTimeout, UnknownError and SecurityFault. Each pair has a
            /// short property for the headline and a Detail method that formats arguments into the
            /// longer text.
            /// </summary>
            public string S01To05CommunicationCertificateError
            {
                get { return Translate("S01To05CommunicationCertificateError"); }
            }

            public string S01To05CommunicationCertificateErrorDetail(params object[] args)
            {
                return string.Format(Translate("S01To05CommunicationCertificateErrorDetail"), args);
            }

            public string S01To05CommunicationMessageFault
            {
                get { return Translate("S01To05CommunicationMessageFault"); }
            }

            public string S01To05CommunicationMessageFaultDetail(params object[] args)
            {
                return string.Format(Translate("S01To05CommunicationMessageFaultDetail"), args);
            }

            public string S01To05ServiceNotReachable
            {
                get { return Translate("S01To05ServiceNotReachable"); }
            }

            public string S01To05ServiceNotReachableDetail(params object[] args)
            {
                return string.Format(Translate("S01To05ServiceNotReachableDetail"), args);
            }

            public string S01To05ServiceTimeout
            {
                get { return Translate("S01To05ServiceTimeout"); }
            }

            public string S01To05ServiceTimeoutDetail(params object[] args)
            {
                return string.Format(Translate("S01To05ServiceTimeoutDetail"), args);
            }

            public string S01To05CommunicationUnknownError
            {
                get { return Translate("S01To05CommunicationUnknownError"); }
            }

            public string S01To05CommunicationUnknownErrorDetail(params object[] args)
            {
                return string.Format(Translate("S01To05CommunicationUnknownErrorDetail"), args);
            }

            public string S01To05SecurityFault
            {
                get { return Translate("S01To05SecurityFault"); }
            }

            public string S01To05SecurityFaultDetail(params object[] args)
            {
                return string.Format(Translate("S01To05SecurityFaultDetail"), args);
            }

            /// <summary>
            /// The DeleteVibItem title, message, coding-system caption and two buttons are five
            /// independent fixed texts.
            /// </summary>
            public string S01To05DeleteVibItemTitle
            {
                get { return Translate("S01To05DeleteVibItemTitle"); }
            }

            public string S01To05DeleteVibItemMessage
            {
                get { return Translate("S01To05DeleteVibItemMessage"); }
            }

            public string S01To05DeleteVibItemCodingSystemCaption
            {
                get { return Translate("S01To05DeleteVibItemCodingSystemCaption"); }
            }

            public string S01To05DeleteVibItemDeleteButton
            {
                get { return Translate("S01To05DeleteVibItemDeleteButton"); }
            }

            public string S01To05DeleteVibItemCancelButton
            {
                get { return Translate("S01To05DeleteVibItemCancelButton"); }
            }

            /// <summary>
            /// The CreateTemplateFromPrescription title, message, caption and buttons use five
            /// keys, none of which take arguments.
            /// </summary>
            public string S01To05CreateTemplateFromPrescriptionTitle
            {
                get { return Translate("S01To05CreateTemplateFromPrescriptionTitle"); }
            }

            public string S01To05CreateTemplateFromPrescriptionMessage
            {
                get { return Translate("S01To05CreateTemplateFromPrescriptionMessage"); }
            }

            public string S01To05CreateTemplateFromPrescriptionCaption
            {
                get { return Translate("S01To05CreateTemplateFromPrescriptionCaption"); }
            }

            public string S01To05CreateTemplateFromPrescriptionContinueButtonText
            {
                get { return Translate("S01To05CreateTemplateFromPrescriptionContinueButtonText"); }
            }

            public string S01To05CreateTemplateFromPrescriptionCancelButtonText
            {
                get { return Translate("S01To05CreateTemplateFromPrescriptionCancelButtonText"); }
            }

            /// <summary>
            /// The title and message for the outdated-data renew error are fixed texts. The
            /// condition that triggers them is not evaluated here.
            /// </summary>
            public string S01To05RenewErrorDueToOutdatedFestDataTitle
            {
                get { return Translate("S01To05RenewErrorDueToOutdatedFestDataTitle"); }
            }

            public string S01To05RenewErrorDueToOutdatedFestDataMessage
            {
                get { return Translate("S01To05RenewErrorDueToOutdatedFestDataMessage"); }
            }

            public string S01To05ProgressDialogRenewText
            {
                get { return Translate("S01To05ProgressDialogRenewText"); }
            }

            /// <summary>
            /// Worked example: if the translation were "{0} of {1}", then
            /// S01To05ProgressDialogRenewSubText(3, 10) boxes both integers into args and returns
            /// "3 of 10". The main progress text above stays a fixed property.
            /// </summary>
            public string S01To05ProgressDialogRenewSubText(params object[] args)
            {
                return string.Format(Translate("S01To05ProgressDialogRenewSubText"), args);
            }

            public string S01To05FreeTextPrescription
            {
                get { return Translate("S01To05FreeTextPrescription"); }
            }
            
            /// <summary>
            /// The two cannot-import reasons are separate keys, one for "not found" and one for
            /// "not active". Which one applies is decided outside this class.
            /// </summary>
            public string S01To05CannotImportReasonNotFoundInFest
            {
                get { return Translate("S01To05CannotImportReasonNotFoundInFest"); }
            }

            public string S01To05CannotImportReasonNotActiveInFest
            {
                get { return Translate("S01To05CannotImportReasonNotActiveInFest"); }
            }

            /// <summary>
            /// The LibDetail labels from here through ReseptSendDate are all parameterless, so any
            /// value displayed beside a label has to be composed by the caller.
            /// </summary>
            public string S01To05LibDetailMedicationName
            {
                get { return Translate("S01To05LibDetailMedicationName"); }
            }

            public string S01To05LibDetailAtcCode
            {
                get { return Translate("S01To05LibDetailAtcCode"); }
            }

            public string S01To05LibDetailActiveIngredient
            {
                get { return Translate("S01To05LibDetailActiveIngredient"); }
            }

            public string S01To05LibDetailBruksomrade
            {
                get { return Translate("S01To05LibDetailBruksomrade"); }
            }

            public string S01To05LibDetailDosering
            {
                get { return Translate("S01To05LibDetailDosering"); }
            }

            public string S01To05LibDetailPackageInformation
            {
                get { return Translate("S01To05LibDetailPackageInformation"); }
            }

            public string S01To05LibDetailStarted
            {
                get { return Translate("S01To05LibDetailStarted"); }
            }

            public string S01To05LibDetailSeponert
            {
                get { return Translate("S01To05LibDetailSeponert"); }
            }

            public string S01To05LibDetailSeponeringsReason
            {
                get { return Translate("S01To05LibDetailSeponeringsReason"); }
            }

            public string S01To05LibDetailReitUtl
            {
                get { return Translate("S01To05LibDetailReitUtl"); }
            }

            public string S01To05LibDetailVarerTill
            {
                get { return Translate("S01To05LibDetailVarerTill"); }
            }

            public string S01To05LibDetailStatus
            {
                get { return Translate("S01To05LibDetailStatus"); }
            }

            /// <summary>
            /// Refusjon, StatusHelfo and StatusSlv are distinct label keys despite their related
            /// names, so each can be worded differently.
            /// </summary>
            public string S01To05LibDetailRefusjon
            {
                get { return Translate("S01To05LibDetailRefusjon"); }
            }

            public string S01To05LibDetailStatusHelfo
            {
                get { return Translate("S01To05LibDetailStatusHelfo"); }
            }

            public string S01To05LibDetailStatusSlv
            {
                get { return Translate("S01To05LibDetailStatusSlv"); }
            }

            public string S01To05LibDetailDeliveryDate
            {
                get { return Translate("S01To05LibDetailDeliveryDate"); }
            }

            public string S01To05LibDetailInstituertAv
            {
                get { return Translate("S01To05LibDetailInstituertAv"); }
            }

            public string S01To05LibDetailPrescribedBy
            {
                get { return Translate("S01To05LibDetailPrescribedBy"); }
            }

            public string S01To05LibDetailRegisteredBy
            {
                get { return Translate("S01To05LibDetailRegisteredBy"); }
            }

            public string S01To05LibDetailDeliveryRequest
            {
                get { return Translate("S01To05LibDetailDeliveryRequest"); }
            }

            public string S01To05LibDetailReseptSendDate
            {
                get { return Translate("S01To05LibDetailReseptSendDate"); }
            }


            /// <summary>
            /// S01Title uses the prefix S01 rather than S01To05, so it reads a different resource
            /// entry from the shared S01To05 texts above.
            /// </summary>
            public string S01Title(params object[] args)
            {
                return string.Format(Translate("S01Title"), args);
            }

            public string S01SearchFieldWatermark
            {
                get { return Translate("S01SearchFieldWatermark"); }
            }

            public string S01SlvRejectReason(params object[] args)
            {
                return string.Format(Translate("S01SlvRejectReason"), args);
            }

            /// <summary>
            /// A DateTime passed here and placed by a plain {0} is formatted with the current
            /// culture's general date and time pattern, which includes the time part. The
            /// translation needs an explicit format such as {0:d} to show only the date.
            /// </summary>
            public string S01SlvStatusDate(params object[] args)
            {
                return string.Format(Translate("S01SlvStatusDate"), args);
            }

            public string S01PreparationDetails
            {
                get { return Translate("S01PreparationDetails"); }
            }
        #endregion

        #region S02

        /// <summary>
        /// S02Title, like the S01, S03, S04 and S05 titles, is a method, so callers invoke it with
        /// parentheses and supply whatever values its translation expects.
        /// </summary>
        public string S02Title(params object[] args)
        {
            return string.Format(Translate("S02Title"), args);
        }

        /// <summary>
        /// The S02, S03 and S05 search-button tooltips share a name suffix but read three separate
        /// keys, so their wording can diverge.
        /// </summary>
        public string S02SearchButtonTooltip
        {
            get { return Translate("S02SearchButtonTooltip"); }
        }

        #endregion

        #region S03

        public string S03Title(params object[] args)
        {
            return string.Format(Translate("S03Title"), args);
        }

        public string S03SearchButtonTooltip
        {
            get { return Translate("S03SearchButtonTooltip"); }
        }

        #endregion

        #region S04

        public string S04Title(params object[] args)
        {
            return string.Format(Translate("S04Title"), args);
        }

        public string S04SummaryLast
        {
            get { return Translate("S04SummaryLast"); }
        }

        /// <summary>
        /// Only the template summary formats arguments. The Last, Inconsistent and Empty summaries
        /// are fixed texts. Worked example: with a translation "{0} items", S04SummaryTemplate(4)
        /// returns "4 items".
        /// </summary>
        public string S04SummaryTemplate(params object[] args)
        {
            return string.Format(Translate("S04SummaryTemplate"), args);
        }

        public string S04SummaryInconsistent
        {
            get { return Translate("S04SummaryInconsistent"); }
        }

        public string S04SummaryEmpty
        {
            get { return Translate("S04SummaryEmpty"); }
        }

        #endregion

        #region S05

        public string S05Title(params object[] args)
        {
            return string.Format(Translate("S05Title"), args);
        }
        
        /// <summary>
        /// The S05 watermark is a separate key from S01SearchFieldWatermark and
        /// S11SearchFieldWatermark, so each search field can show its own hint.
        /// </summary>
        public string S05SearchFieldWatermark
        {
            get { return Translate("S05SearchFieldWatermark"); }
        }

        public string S05SearchVaccineButton
        {
            get { return Translate("S05SearchVaccineButton"); }
        }

        public string S05SearchButtonTooltip
        {
            get { return Translate("S05SearchButtonTooltip"); }
        }

        #endregion

        #region S06

        /// <summary>
        /// S06Title is a property, unlike the S01 to S05 titles. It is read without arguments, and
        /// no placeholder in its translation is ever filled.
        /// </summary>
        public string S06Title
        {
            get { return Translate("S06Title"); }
        }

        /// <summary>
        /// The from-date and to-date labels are fixed texts. The date values themselves are not
        /// formatted here.
        /// </summary>
        public string S06FromDate
        {
            get { return Translate("S06FromDate"); }
        }

        public string S06ToDate
        {
            get { return Translate("S06ToDate"); }
        }

        public string S06ShowAll
        {
            get { return Translate("S06ShowAll"); }
        }

        public string S06ShowMedicationInPeriod
        {
            get { return Translate("S06ShowMedicationInPeriod"); }
        }

        public string S06ShowOnlyStoppedPrescriptions
        {
            get { return Translate("S06ShowOnlyStoppedPrescriptions"); }
        }

        public string S06Renew
        {
            get { return Translate("S06Renew"); }
        }

        /// <summary>
        /// Renew and RenewWithChange read two keys, so the two actions can have unrelated labels.
        /// </summary>
        public string S06RenewWithChange
        {
            get { return Translate("S06RenewWithChange"); }
        }

        public string S06Now
        {
            get { return Translate("S06Now"); }
        }

        public string S06CaptionStartDate(params object[] args)
        {
            return string.Format(Translate("S06CaptionStartDate"), args);
        }

        /// <summary>
        /// With a translation "{0} – {1}", passing only a start date gives args.Length 1, and
        /// string.Format throws FormatException when it reaches {1}.
        /// </summary>
        public string S06CaptionDateRange(params object[] args)
        {
            return string.Format(Translate("S06CaptionDateRange"), args);
        }

        /// <summary>
        /// The seven LibInfo members from here through LibInfoUsage are all formatted methods, so
        /// each translation must use placeholder indices no higher than the number of arguments its
        /// caller passes minus one.
        /// </summary>
        public string S06LibInfoLastChange(params object[] args)
        {
            return string.Format(Translate("S06LibInfoLastChange"), args);
        }

        public string S06LibInfoStarted(params object[] args)
        {
            return string.Format(Translate("S06LibInfoStarted"), args);
        }

        public string S06LibInfoStopped(params object[] args)
        {
            return string.Format(Translate("S06LibInfoStopped"), args);
        }

        public string S06LibInfoReiterations(params object[] args)
        {
            return string.Format(Translate("S06LibInfoReiterations"), args);
        }

        public string S06LibInfoDeliveries(params object[] args)
        {
            return string.Format(Translate("S06LibInfoDeliveries"), args);
        }

        public string S06LibInfoApplication(params object[] args)
        {
            return string.Format(Translate("S06LibInfoApplication"), args);
        }

        public string S06LibInfoUsage(params object[] args)
        {
            return string.Format(Translate("S06LibInfoUsage"), args);
        }

        /// <summary>
        /// The change and no-change titles are fixed texts, while Before, After and At below format
        /// their arguments.
        /// </summary>
        public string S06DssnChangeTitle
        {
            get { return Translate("S06DssnChangeTitle"); }
        }

        public string S06DssnNoChangeTitle
        {
            get { return Translate("S06DssnNoChangeTitle"); }
        }

        public string S06DssnBefore(params object[] args)
        {
            return string.Format(Translate("S06DssnBefore"), args);
        }

        public string S06DssnAfter(params object[] args)
        {
            return string.Format(Translate("S06DssnAfter"), args);
        }

        /// <summary>
        /// All three Dssn methods share the same string.Format path. If the arguments are dates,
        /// their display follows the current culture unless the translation specifies a format.
        /// </summary>
        public string S06DssnAt(params object[] args)
        {
            return string.Format(Translate("S06DssnAt"), args);
        }

        public string S06CopyLibClipboard
        {
            get { return Translate("S06CopyLibClipboard"); }
        }

        /// <summary>
        /// Only the message text is supplied here. No comparison of dates is made in this member.
        /// </summary>
        public string S06ToDateMustBeAfterFromDate
        {
            get { return Translate("S06ToDateMustBeAfterFromDate"); }
        }

        public string S06GoToToday
        {
            get { return Translate("S06GoToToday"); }
        }

        /// <summary>
        /// Although the name mentions X, this is a property. A placeholder in its translation would
        /// be shown literally, because nothing passes a value into it.
        /// </summary>
        public string S06ViewXMonthsLabel
        {
            get { return Translate("S06ViewXMonthsLabel"); }
        }

        /// <summary>
        /// The month counts 3, 6 and 12 are part of the key names. Offering another range requires
        /// a new key in the resources and a new member here.
        /// </summary>
        public string S06ViewLast3Months
        {
            get { return Translate("S06ViewLast3Months"); }
        }

        public string S06ViewLast6Months
        {
            get { return Translate("S06ViewLast6Months"); }
        }

        public string S06ViewLast12Months
        {
            get { return Translate("S06ViewLast12Months"); }
        }

        #endregion

        #region S08

        /// <summary>
        /// The S08 title and both column headers are fixed texts with no arguments.
        /// </summary>
        public string S08Title
        {
            get { return Translate("S08Title"); }
        }

        public string S08GridColumnDate
        {
            get { return Translate("S08GridColumnDate"); }
        }

        public string S08GridColumnName
        {
            get { return Translate("S08GridColumnName"); }
        }
        #endregion

        #region S10

        /// <summary>
        /// The S10 title, column headers and close text are plain lookups, and each value is read
        /// again on every access.
        /// </summary>
        public string S10Title
        {
            get { return Translate("S10Title"); }
        }

        public string S10ColumnName
        {
            get { return Translate("S10ColumnName"); }
        }

        public string S10ColumnDate
        {
            get { return Translate("S10ColumnDate"); }
        }

        public string S10ColumnStatus
        {
            get { return Translate("S10ColumnStatus"); }
        }

        public string S10Close
        {
            get { return Translate("S10Close"); }
        }

        public string S10HelfoHeader
        {
            get { return Translate("S10HelfoHeader"); }
        }

        public string S10SlvHeader
        {
            get { return Translate("S10SlvHeader"); }
        }

        /// <summary>
        /// S10StatusSent is independent of S01To05HelfoStatusSent, so changing one translation
        /// leaves the other status text as it was.
        /// </summary>
        public string S10StatusSent
        {
            get { return Translate("S10StatusSent"); }
        }

        public string S10ChangeAndSendAgainButton
        {
            get { return Translate("S10ChangeAndSendAgainButton"); }
        }

        public string S10RegisterReply
        {
            get { return Translate("S10RegisterReply"); }
        }

        public string S10Until
        {
            get { return Translate("S10Until"); }
        }

        public string S10ApplicantName
        {
            get { return Translate("S10ApplicantName"); }
        }

        public string S10RefHjemmel
        {
            get { return Translate("S10RefHjemmel"); }
        }

        public string S10ManualHelfoCaption
        {
            get { return Translate("S10ManualHelfoCaption"); }
        }

        /// <summary>
        /// The no-applications text is fixed and includes no count or name from the caller.
        /// </summary>
        public string S10PatientHasNoApplications
        {
            get { return Translate("S10PatientHasNoApplications"); }
        }


        #endregion

        #region S11

        public string S11Title
        {
            get { return Translate("S11Title"); }
        }

        /// <summary>
        /// SearchConstraint is the only formatted member among the S11 search-option labels around
        /// it, so only its translation may contain placeholders.
        /// </summary>
        public string S11SearchConstraint(params object[] args)
        {
            return string.Format(Translate("S11SearchConstraint"), args);
        }

        public string S11Show
        {
            get { return Translate("S11Show"); }
        }

        public string S11SearchIn
        {
            get { return Translate("S11SearchIn"); }
        }

        public string S11Package
        {
            get { return Translate("S11Package"); }
        }

        public string S11ActiveIngredient
        {
            get { return Translate("S11ActiveIngredient"); }
        }

        public string S11Medication
        {
            get { return Translate("S11Medication"); }
        }

        public string S11Preparation
        {
            get { return Translate("S11Preparation"); }
        }

        public string S11Fest
        {
            get { return Translate("S11Fest"); }
        }
        
        public string S11InternalList
        {
            get { return Translate("S11InternalList"); }
        }

        /// <summary>
        /// The key literals "S11Tdl", "S11TdlHeaderTooltip" and "S11TdlTooltip" are three entries.
        /// Each must exist in the resources under exactly this spelling for its text to be found.
        /// </summary>
        public string S11Tdl
        {
            get { return Translate("S11Tdl"); }
        }

        public string S11TdlHeaderTooltip
        {
            get { return Translate("S11TdlHeaderTooltip"); }
        }

        public string S11TdlTooltip
        {
            get { return Translate("S11TdlTooltip"); }
        }

        /// <summary>
        /// The key is the literal "S11I". The header tooltip and the IsInternallist tooltip that
        /// follow read two further separate keys.
        /// </summary>
        public string S11I
        {
            get { return Translate("S11I"); }
        }

        public string S11IHeaderTooltip
        {
            get { return Translate("S11IHeaderTooltip"); }
        }

        public string S11IsInternallistTooltip
        {
            get { return Translate("S11IsInternallistTooltip"); }
        }

        public string S11Name
        {
            get { return Translate("S11Name"); }
        }

        public string S11Atc
        {
            get { return Translate("S11Atc"); }
        }

        public string S11Amount
        {
            get { return Translate("S11Amount"); }
        }

        public string S11Dosing
        {
            get { return Translate("S11Dosing"); }
        }

        public string S11RemoveFromInternalList
        {
            get { return Translate("S11RemoveFromInternalList"); }
        }

        public string S11AddFreeTextMedication
        {
            get { return Translate("S11AddFreeTextMedication"); }
        }

        public string S11AddPreparation
        {
            get { return Translate("S11AddPreparation"); }
        }

        public string S11SlvWarnings
        {
            get { return Translate("S11SlvWarnings"); }
        }

        public string S11Interactions
        {
            get { return Translate("S11Interactions"); }
        }

        public string S11Conditions
        {
            get { return Translate("S11Conditions"); }
        }

        /// <summary>
        /// ConditionHeader and ReimbursmentHeader format arguments, while the Conditions and
        /// ReimbursmentUse labels beside them are fixed texts.
        /// </summary>
        public string S11ConditionHeader(params object[] args)
        {
            return string.Format(Translate("S11ConditionHeader"), args);
        }

        public string S11ReimbursmentUse
        {
            get { return Translate("S11ReimbursmentUse"); }
        }

        public string S11ReimbursmentHeader(params object[] args)
        {
            return string.Format(Translate("S11ReimbursmentHeader"), args);
        }

        public string S11CaveTitle
        {
            get { return Translate("S11CaveTitle"); }
        }

        public string S11VirkestoffTitle
        {
            get { return Translate("S11VirkestoffTitle"); }
        }

        public string S11PreparationTitle
        {
            get { return Translate("S11PreparationTitle"); }
        }

        public string S11MedicationWarnings
        {
            get { return Translate("S11MedicationWarnings"); }
        }

        /// <summary>
        /// The property name and the key literal are spelled identically. Changing one without the
        /// other, or without the matching resource entry, changes which text is looked up.
        /// </summary>
        public string S11ValicationRuleSelectedItem
        {
            get { return Translate("S11ValicationRuleSelectedItem"); }
        }

        public string S11AddPreviousTreatmentTitle
        {
            get { return Translate("S11AddPreviousTreatmentTitle"); }
        }

        public string S11AddFestTreatmentTitle
        {
            get { return Translate("S11AddFestTreatmentTitle"); }
        }

        public string S11SearchFieldWatermark
        {
            get { return Translate("S11SearchFieldWatermark"); }
        }

        public string S11ViewSpcInformationMenu
        {
            get { return Translate("S11ViewSpcInformationMenu"); }
        }

        /// <summary>
        /// The menu labels for the external reference entries are independent fixed keys and carry
        /// no links or arguments.
        /// </summary>
        public string S11NorskLegemiddelhandbokMenu
        {
            get { return Translate("S11NorskLegemiddelhandbokMenu"); }
        }

        public string S11RelisMenu
        {
            get { return Translate("S11RelisMenu"); }
        }

        public string S11NorskElektroniskLegehandbokMenu
        {
            get { return Translate("S11NorskElektroniskLegehandbokMenu"); }
        }

        public string S11ViewFelleskatalogenMenu
        {
            get { return Translate("S11ViewFelleskatalogenMenu"); }
        }

        /// <summary>
        /// The key literal keeps the same spelling as the property, so both have to change together
        /// for the lookup to stay the same.
        /// </summary>
        public string S11ExternalInfomation
        {
            get { return Translate("S11ExternalInfomation"); }
        }

        /// <summary>
        /// Placement in the S11 region has no effect on lookup. This text is found only by the
        /// literal "S11ProgressDialogLoadingS15", whatever its region.
        /// </summary>
        public string S11ProgressDialogLoadingS15
        {
            get { return Translate("S11ProgressDialogLoadingS15"); }
        }

        public string S11ProgressDialogLoadingWarnings
        {
            get { return Translate("S11ProgressDialogLoadingWarnings"); }
        }

        /// <summary>
        /// This S11 tooltip reads a different key from S01To05DoubleMedicationOnAtcTooltip, so the
        /// two translations may expect different numbers and orders of arguments.
        /// </summary>
        public string S11DataGridItemDoubleMedicationTooltip(params object[] args)
        {
            return string.Format(Translate("S11DataGridItemDoubleMedicationTooltip"), args);
        }

        public string S11Form
        {
            get { return Translate("S11Form"); }
        }

        public string S11Strength
        {
            get { return Translate("S11Strength"); }
        }

        public string S11DefaultSorting
        {
            get { return Translate("S11DefaultSorting"); }
        }

        /// <summary>
        /// The default-sorting label and its tooltip are fixed texts. No sort order is applied in
        /// this member.
        /// </summary>
        public string S11DefaultSortingTooltip
        {
            get { return Translate("S11DefaultSortingTooltip"); }
        }

        public string S11FreetextFilterLabel
        {
            get { return Translate("S11FreetextFilterLabel"); }
        }

        #endregion

        #region S12

        /// <summary>
        /// The S12 title and the ATC-or-active-ingredient label are plain lookups.
        /// </summary>
        public string S12Title
        {
            get { return Translate("S12Title"); }
        }

        public string S12AtcOrActiveIngredient
        {
            get { return Translate("S12AtcOrActiveIngredient"); }
        }
    
        #endregion

        #region S13

        /// <summary>
        /// The key keeps the lowercase "n" of the property name, so the resource entry has to use
        /// that same spelling.
        /// </summary>
        public string S13RegisternewFreeTextMedication
        {
            get { return Translate("S13RegisternewFreeTextMedication"); }
        }

        public string S13MedicineName
        {
            get { return Translate("S13MedicineName"); }
        }

        public string S13ActiveIngredient
        {
            get { return Translate("S13ActiveIngredient"); }
        }

        public string S13Atc
        {
            get { return Translate("S13Atc"); }
        }

        public string S13Indication
        {
            get { return Translate("S13Indication"); }
        }

        public string S13Strength
        {
            get { return Translate("S13Strength"); }
        }

        /// <summary>
        /// StrengthDenominator is a separate label from Strength, and each has a matching
        /// validation text further down.
        /// </summary>
        public string S13StrengthDenominator
        {
            get { return Translate("S13StrengthDenominator"); }
        }

        public string S13Form
        {
            get { return Translate("S13Form"); }
        }

        public string S13Amount
        {
            get { return Translate("S13Amount"); }
        }

        public string S13Usage
        {
            get { return Translate("S13Usage"); }
        }

        public string S13SimplifiedDosing
        {
            get { return Translate("S13SimplifiedDosing"); }
        }

        public string S13Producer
        {
            get { return Translate("S13Producer"); }
        }

        public string S13Save
        {
            get { return Translate("S13Save"); }
        }

        public string S13SaveAndPrescribe
        {
            get { return Translate("S13SaveAndPrescribe"); }
        }

        public string S13FreeTextWatermark
        {
            get { return Translate("S13FreeTextWatermark"); }
        }

        public string S13FestOrFreeTextWatermark
        {
            get { return Translate("S13FestOrFreeTextWatermark"); }
        }

        public string S13PrescriptionGroup
        {
            get { return Translate("S13PrescriptionGroup"); }
        }

        public string S13SelectFromFestWatermark
        {
            get { return Translate("S13SelectFromFestWatermark"); }
        }

        /// <summary>
        /// Only the message is provided here. No numeric check is made in this member.
        /// </summary>
        public string S13ValidNumbersOnly
        {
            get { return Translate("S13ValidNumbersOnly"); }
        }
        
        public string S13UnableToSaveMedication
        {
            get { return Translate("S13UnableToSaveMedication"); }
        }
       
        /// <summary>
        /// The seven validation texts from here through ValidationErrorGroup each have their own
        /// key, one per field. None take arguments, so the field in error is fixed by which
        /// property is read.
        /// </summary>
        public string S13ValidationErrorProducer
        {
            get { return Translate("S13ValidationErrorProducer"); }
        }

        public string S13ValidationErrorName
        {
            get { return Translate("S13ValidationErrorName"); }
        }

        public string S13ValidationErrorForm
        {
            get { return Translate("S13ValidationErrorForm"); }
        }

        public string S13ValidationErrorStrength
        {
            get { return Translate("S13ValidationErrorStrength"); }
        }

        public string S13ValidationErrorStrengthDenominator
        {
            get { return Translate("S13ValidationErrorStrengthDenominator"); }
        }

        public string S13ValidationErrorStrengthUnit
        {
            get { return Translate("S13ValidationErrorStrengthUnit"); }
        }

        public string S13ValidationErrorGroup
        {
            get { return Translate("S13ValidationErrorGroup"); }
        }
        
        /// <summary>
        /// The text is fixed, so any original-prescription detail shown with it has to be appended
        /// by the caller.
        /// </summary>
        public string S13UserMessageOriginalPrescriptionWasFor
        {
            get { return Translate("S13UserMessageOriginalPrescriptionWasFor"); }
        }

        #endregion

        #region S14

        /// <summary>
        /// The S14 preparation texts have keys separate from the S13 ones, even where names such as
        /// MedicineName and Amount repeat, so the two screens can use different wording.
        /// </summary>
        public string S14RegisterMedicationPreparation
        {
            get { return Translate("S14RegisterMedicationPreparation"); }
        }

        public string S14MedicineName
        {
            get { return Translate("S14MedicineName"); }
        }

        public string S14FreeTextWatermark
        {
            get { return Translate("S14FreeTextWatermark"); }
        }

        public string S14FreeTextSearchWatermark
        {
            get { return Translate("S14FreeTextSearchWatermark"); }
        }

        public string S14PreparationInstructions
        {
            get { return Translate("S14PreparationInstructions"); }
        }

        public string S14Ingredient
        {
            get { return Translate("S14Ingredient"); }
        }

        public string S14Amount
        {
            get { return Translate("S14Amount"); }
        }

        /// <summary>
        /// DefaultAmount is a fixed text. Any numeric default is not computed or formatted here.
        /// </summary>
        public string S14DefaultAmount
        {
            get { return Translate("S14DefaultAmount"); }
        }

        /// <summary>
        /// This is the last S14 text and, like the rest of the region, a plain parameterless
        /// lookup.
        /// </summary>
        public string S14AddMedicineToPreparation
        {
            get { return Translate("S14AddMedicineToPreparation"); }
        }

        #endregion
    }
}
