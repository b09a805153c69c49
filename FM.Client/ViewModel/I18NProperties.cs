/*
 * Exposes the client's translatable interface texts as members of the partial I18NProperties
 * class. Each member hands a fixed key string to the inherited Translate method and gives back
 * what it returns. Plain getters return the looked-up text as it is. The methods that take params
 * object[] use that text as a composite format string for string.Format, so each translation
 * decides where the caller's values are placed. No result is stored between calls, so every read
 * or call repeats the lookup. In every member here the key string is spelled exactly like the
 * member's own name.
 */
namespace FM.Client.ViewModel
{
    public partial class I18NProperties : FM.Common.Framework.I18N.I18NProperties
    {
        /// <summary>
        /// Each getter calls Translate again on every read, and none of these members keeps the
        /// result.
        /// </summary>
        public string C01EnterPin
        {
            // With only a get accessor, the property cannot be assigned. Changing the text shown
            // means changing what Translate returns for the key, not changing this member.
            get
            {
                // The key is a string literal, not an expression tied to the property. The
                // compiler and rename tools therefore do not connect the two, and a typo here
                // still compiles and only shows when the lookup runs.
                return Translate("C01EnterPin");
            }
        }

        /// <summary>
        /// C01NoSmartCardFound is a fixed text with no values. A count or a card detail can only
        /// reach the user through a formatting method such as C01SingleSmartCardFound, which reads
        /// its own separate key.
        /// </summary>
        public string C01NoSmartCardFound
        {
            get
            {
                return Translate("C01NoSmartCardFound");
            }
        }


        /// <summary>
        /// The name in code and the key differ only by having no spaces. Keep this pair in step
        /// just like every other one.
        /// </summary>
        public string C01SelectCard
        {
            get
            {
                return Translate("C01SelectCard");
            }
        }
        
        /// <summary>
        /// The translated text is the format string, so the number of placeholders it uses has to
        /// match the arguments callers pass. With a "{1}" in the text and one argument,
        /// string.Format throws FormatException at display time. Extra arguments are ignored
        /// without error.
        /// </summary>
        public string C01SingleSmartCardFound(params object[] args)
        {
            // If Translate returns null, string.Format throws ArgumentNullException. An explicit
            // null array passed as args throws the same. A literal brace in this text must be
            // written doubled ("{{" or "}}"), or string.Format rejects it.
            return string.Format(Translate("C01SingleSmartCardFound"), args);
        }

        /// <summary>
        /// C01ValidationErrorPinCode returns one fixed message. Nothing here checks a PIN, so when
        /// to show this text is decided by the code that reads it.
        /// </summary>
        public string C01ValidationErrorPinCode
        {
            get
            {
                return Translate("C01ValidationErrorPinCode");
            }
        }

        /// <summary>
        /// The text is taken at the moment of reading. A caller that reads it once and keeps the
        /// string keeps that text, even if Translate later returns something else for the key.
        /// </summary>
        public string C01SigningInProgress
        {
            get
            {
                return Translate("C01SigningInProgress");
            }
        }

        /// <summary>
        /// The C02 members return label texts only. None takes an argument, so no person data
        /// passes through them.
        /// </summary>
        public string C02GivenName
        {
            get
            {
                return Translate("C02GivenName");
            }
        }

        public string C02MiddleName
        {
            get
            {
                return Translate("C02MiddleName");
            }
        }

        public string C02FamilyName
        {
            get
            {
                return Translate("C02FamilyName");
            }
        }

        /// <summary>
        /// C02DateOfBirth is only the label. Any date shown beside it is not formatted by this
        /// class, unlike the methods below where string.Format applies the current culture to
        /// values in args.
        /// </summary>
        public string C02DateOfBirth
        {
            get
            {
                return Translate("C02DateOfBirth");
            }
        }

        public string C02Nationality
        {
            get
            {
                return Translate("C02Nationality");
            }
        }

        /// <summary>
        /// C02AddressHeader is a header text kept under its own key, apart from the StreetAddress,
        /// County and PostalCode labels. Changing the header wording does not touch those three.
        /// </summary>
        public string C02AddressHeader
        {
            get
            {
                return Translate("C02AddressHeader");
            }
        }

        public string C02StreetAddress
        {
            get
            {
                return Translate("C02StreetAddress");
            }
        }

        public string C02County
        {
            get
            {
                return Translate("C02County");
            }
        }

        public string C02PostalCode
        {
            get
            {
                return Translate("C02PostalCode");
            }
        }

        public string C02Identities
        {
            get
            {
                return Translate("C02Identities");
            }
        }

        /// <summary>
        /// Each grid column caption has its own key. Two columns that should share a caption still
        /// need two table entries, because each property asks for its own key.
        /// </summary>
        public string C02GridColumnUserId
        {
            get
            {
                return Translate("C02GridColumnUserId");
            }
        }

        public string C02GridColumnUserType
        {
            get
            {
                return Translate("C02GridColumnUserType");
            }
        }
        
        /// <summary>
        /// C02Telecom and the two telecom grid column captions below are three separate lookups. A
        /// section and its columns can therefore be translated independently.
        /// </summary>
        public string C02Telecom
        {
            get
            {
                return Translate("C02Telecom");
            }
        }

        public string C02GridColumnTelecomType
        {
            get
            {
                return Translate("C02GridColumnTelecomType");
            }
        }

        public string C02GridColumnTelecomUrl
        {
            get
            {
                return Translate("C02GridColumnTelecomUrl");
            }
        }

        public string C02Speciality
        {
            get
            {
                return Translate("C02Speciality");
            }
        }

        public string C02HealthcareProfessionalType
        {
            get
            {
                return Translate("C02HealthcareProfessionalType");
            }
        }

        /// <summary>
        /// Odd spellings such as this one are part of the key. Translate receives this string
        /// exactly as written here.
        /// </summary>
        public string C02RefusjonkodeCodingsystem
        {
            get
            {
                return Translate("C02RefusjonkodeCodingsystem");
            }
        }

        /// <summary>
        /// C02Icpc and C02Icd are distinct keys that differ by one letter. Mixing them up still
        /// compiles and shows the other label.
        /// </summary>
        public string C02Icpc
        {
            get
            {
                return Translate("C02Icpc");
            }
        }

        public string C02Icd
        {
            get
            {
                return Translate("C02Icd");
            }
        }

        public string C02SelectPrescriptionPrivileges
        {
            get
            {
                return Translate("C02SelectPrescriptionPrivileges");
            }
        }

        /// <summary>
        /// C02All, C02NotA and C02NotAB are three separate fixed texts that the class never
        /// combines. A list offering all three choices has to read each property.
        /// </summary>
        public string C02All
        {
            get
            {
                return Translate("C02All");
            }
        }

        public string C02NotA
        {
            get
            {
                return Translate("C02NotA");
            }
        }

        public string C02NotAB
        {
            get
            {
                return Translate("C02NotAB");
            }
        }

        public string C02IsEnabled
        {
            get
            {
                return Translate("C02IsEnabled");
            }
        }

        /// <summary>
        /// C02Password and C02RepeatPassword are label texts only. No password value passes through
        /// this class.
        /// </summary>
        public string C02Password
        {
            get
            {
                return Translate("C02Password");
            }
        }

        public string C02RepeatPassword
        {
            get
            {
                return Translate("C02RepeatPassword");
            }
        }

        /// <summary>
        /// A plain getter is used here, so this text can contain single braces freely. Only the
        /// formatting methods in this class need doubled braces.
        /// </summary>
        public string C02PasswordsMustMatch
        {
            get
            {
                return Translate("C02PasswordsMustMatch");
            }
        }

        /// <summary>
        /// The Add and Remove tooltips for identities, telecom entries and specialities are six
        /// independent keys. Adding another such pair means a new property and a new entry in each
        /// translation table.
        /// </summary>
        public string C02AddIdentButtonTooltip
        {
            get
            {
                return Translate("C02AddIdentButtonTooltip");
            }
        }

        public string C02RemoveIdentButtonTooltip
        {
            get
            {
                return Translate("C02RemoveIdentButtonTooltip");
            }
        }

        public string C02AddTelecomButtonTooltip
        {
            get
            {
                return Translate("C02AddTelecomButtonTooltip");
            }
        }

        public string C02RemoveTelecomButtonTooltip
        {
            get
            {
                return Translate("C02RemoveTelecomButtonTooltip");
            }
        }

        public string C02AddSpecialityButtonTooltip
        {
            get
            {
                return Translate("C02AddSpecialityButtonTooltip");
            }
        }

        public string C02RemoveSpecialityButtonTooltip
        {
            get
            {
                return Translate("C02RemoveSpecialityButtonTooltip");
            }
        }

        /// <summary>
        /// The privilege texts that follow are labels. Which privileges a user holds is not decided
        /// anywhere in this class.
        /// </summary>
        public string C02UserPrivileges
        {
            get
            {
                return Translate("C02UserPrivileges");
            }
        }

        public string C02TemplateAdminPrivilege
        {
            get
            {
                return Translate("C02TemplateAdminPrivilege");
            }
        }

        public string C02FestAdminPrivilege
        {
            get
            {
                return Translate("C02FestAdminPrivilege");
            }
        }

        public string C02MessageLogPrivilege
        {
            get
            {
                return Translate("C02MessageLogPrivilege");
            }
        }

        /// <summary>
        /// The Ui-prefixed entries are shared across screens, so changing a key here affects every
        /// view that binds to it.
        /// </summary>
        public string UiOkButton
        {
            get
            {
                return Translate("UiOkButton");
            }
        }
        
        /// <summary>
        /// UiCancelButton, UiCloseButton and UiSelectButton each return a fixed text. None takes
        /// args, so a caption that must include a value would need a formatting method instead.
        /// </summary>
        public string UiCancelButton
        {
            get
            {
                return Translate("UiCancelButton");
            }
        }

        public string UiCloseButton
        {
            get
            {
                return Translate("UiCloseButton");
            }
        }
        
        public string UiSelectButton
        {
            get
            {
                return Translate("UiSelectButton");
            }
        }

        public string UiPrintButton
        {
            get
            {
                return Translate("UiPrintButton");
            }
        }
        
        /// <summary>
        /// Title bar text is filled from args on each call. Every translation of "UiTitleBar" must
        /// use the same placeholder indexes as the caller supplies, or one language throws where
        /// another does not.
        /// </summary>
        public string UiTitleBar(params object[] args)
        {
            // Example: with the translated text "{0} - {1}" and the call passing ("A", "B"), the
            // result is "A - B". With only ("A"), the same text throws FormatException.
            return string.Format(Translate("UiTitleBar"), args);
        }

        /// <summary>
        /// Same rule as UiTitleBar: the placeholder indexes in the translated text must stay within
        /// the arguments passed.
        /// </summary>
        public string UiAdminTitleBar(params object[] args)
        {
            // A string[] passed as the only argument binds to params object[] directly, through
            // array covariance, so its elements fill {0}, {1} and so on. An int[] does not bind
            // that way and becomes the single value for {0}.
            return string.Format(Translate("UiAdminTitleBar"), args);
        }

        /// <summary>
        /// Status bar text is formatted on each call. Because any culture's text can be the format
        /// string, a placeholder index past the supplied arguments only fails for that culture.
        /// </summary>
        public string UiStatusBar(params object[] args)
        {
            // Calling with no arguments passes an empty array. A text with no placeholders then
            // comes back unchanged, except that doubled braces become single ones; any placeholder
            // in it throws.
            return string.Format(Translate("UiStatusBar"), args);
        }

        /// <summary>
        /// UiYes and UiNo are separate keys. A dialog that shows both reads the two properties, and
        /// each read does its own lookup.
        /// </summary>
        public string UiYes
        {
            get
            {
                return Translate("UiYes");
            }
        }

        public string UiNo
        {
            get
            {
                return Translate("UiNo");
            }
        }

        /// <summary>
        /// The four UiUserRole texts are plain labels. Nothing here maps a role value to one of
        /// them; that choice is made by whoever reads the properties.
        /// </summary>
        public string UiUserRoleAdmin
        {
            get
            {
                return Translate("UiUserRoleAdmin");
            }
        }

        public string UiUserRoleAssistant
        {
            get
            {
                return Translate("UiUserRoleAssistant");
            }
        }

        public string UiUserRoleDoctor
        {
            get
            {
                return Translate("UiUserRoleDoctor");
            }
        }

        public string UiUserRoleReadOnly
        {
            get
            {
                return Translate("UiUserRoleReadOnly");
            }
        }

        /// <summary>
        /// string.Format here uses the current culture for values like dates and numbers in args,
        /// unless the translated text gives its own format specifier, for example "{0:HH:mm}".
        /// </summary>
        public string UiTimeOfDayYesterday(params object[] args)
        {
            // Example: with the text "{0:HH:mm}" and a DateTime of 14:05 as args[0], the result is
            // "14:05". A null element in args is formatted as an empty string and does not throw.
            return string.Format(Translate("UiTimeOfDayYesterday"), args);
        }

        public string UiEditUserInfoToolTip
        {
            get
            {
                return Translate("UiEditUserInfoToolTip");
            }
        }

        /// <summary>
        /// UiForceClosingOfHiddenViews, UiCloseAppConfirm and UiCloseAppAnyway are independent
        /// texts. The class does not link them into one dialog, and the order they are used in is
        /// up to the caller.
        /// </summary>
        public string UiForceClosingOfHiddenViews
        {
            get
            {
                return Translate("UiForceClosingOfHiddenViews");
            }
        }

        public string UiCloseAppConfirm
        {
            get
            {
                return Translate("UiCloseAppConfirm");
            }
        }

        public string UiCloseAppAnyway
        {
            get
            {
                return Translate("UiCloseAppAnyway");
            }
        }

        /// <summary>
        /// The three UiDataProgressState texts are fixed strings. Picking the one that fits a load
        /// result is left to the code that reads them.
        /// </summary>
        public string UiDataProgressStateNoData
        {
            get
            {
                return Translate("UiDataProgressStateNoData");
            }
        }

        public string UiDataProgressStateLoadingFailed
        {
            get
            {
                return Translate("UiDataProgressStateLoadingFailed");
            }
        }

        public string UiDataProgressStateNoDataDueToFiltering
        {
            get
            {
                return Translate("UiDataProgressStateNoDataDueToFiltering");
            }
        }

        public string UiRFCommunicationInProgress
        {
            get
            {
                return Translate("UiRFCommunicationInProgress");
            }
        }

        public string UiHelp
        {
            get
            {
                return Translate("UiHelp");
            }
        }

        public string UiShowHandledInteractions
        {
            get
            {
                return Translate("UiShowHandledInteractions");
            }
        }

        public string UiCaveTooltipFixedText
        {
            get
            {
                return Translate("UiCaveTooltipFixedText");
            }
        }

        /// <summary>
        /// The EpjApi members supply message texts only. None of them raises or inspects an error,
        /// so the calling code decides which message matches which failure.
        /// </summary>
        public string EpjApiSystemInStagingModeError
        {
            get
            {
                return Translate("EpjApiSystemInStagingModeError");
            }
        }

        public string EpjApiFailedInputValidation
        {
            get
            {
                return Translate("EpjApiFailedInputValidation");
            }
        }

        /// <summary>
        /// The EpjApiSkrivBrukerInfoValidationFailed group has one property per failed check, and
        /// each reads its own key. A message covering several failures at once has to be built by
        /// the caller from several reads.
        /// </summary>
        public string EpjApiSkrivBrukerInfoValidationFailedId
        {
            get
            {
                return Translate("EpjApiSkrivBrukerInfoValidationFailedId");
            }
        }

        public string EpjApiSkrivBrukerInfoValidationFailedRole
        {
            get
            {
                return Translate("EpjApiSkrivBrukerInfoValidationFailedRole");
            }
        }

        public string EpjApiSkrivBrukerInfoValidationFailedPassword
        {
            get
            {
                return Translate("EpjApiSkrivBrukerInfoValidationFailedPassword");
            }
        }

        public string EpjApiSkrivBrukerInfoValidationFailedStatus
        {
            get
            {
                return Translate("EpjApiSkrivBrukerInfoValidationFailedStatus");
            }
        }

        public string EpjApiSkrivBrukerInfoValidationFailedUsername
        {
            get
            {
                return Translate("EpjApiSkrivBrukerInfoValidationFailedUsername");
            }
        }

        public string EpjApiSkrivBrukerInfoValidationFailedDoctorAndAssistant
        {
            get
            {
                return Translate("EpjApiSkrivBrukerInfoValidationFailedDoctorAndAssistant");
            }
        }

        public string EpjApiSkrivBrukerInfoValidationFailedUnknownUserType
        {
            get
            {
                return Translate("EpjApiSkrivBrukerInfoValidationFailedUnknownUserType");
            }
        }

        /// <summary>
        /// The argument count must match the placeholders in the translated text, as for every
        /// formatting method in this class.
        /// </summary>
        public string EpjApiSkrivCaveValidationFailedMerkevareId(params object[] args)
        {
            // Example: the text "{0}" with 42 as the only argument returns "42". An alignment such
            // as "{0,5}" pads it on the left to a width of five, giving "   42".
            return string.Format(Translate("EpjApiSkrivCaveValidationFailedMerkevareId"), args);
        }

        /// <summary>
        /// Same placeholder rule: a translation that refers to an index beyond the supplied args
        /// throws FormatException instead of showing the message.
        /// </summary>
        public string EpjApiInvalidFastlegeHprId(params object[] args)
        {
            // If the caller passes a single value that is already an object[], C# uses it as the
            // whole args array and does not wrap it. Its elements, not the array itself, then fill
            // the placeholders.
            return string.Format(Translate("EpjApiInvalidFastlegeHprId"), args);
        }

        /// <summary>
        /// EpjApiNotSpecified is a fixed text with no arguments, so it cannot say which item was
        /// not specified. A more specific message would need a formatting method.
        /// </summary>
        public string EpjApiNotSpecified
        {
            get
            {
                return Translate("EpjApiNotSpecified");
            }
        }

        public string EpjApiAppServerUnavailable
        {
            get
            {
                return Translate("EpjApiAppServerUnavailable");
            }
        }

        public string EpjApiOrganisationNameIsEmpty
        {
            get
            {
                return Translate("EpjApiOrganisationNameIsEmpty");
            }
        }

        public string EpjApiReshIdMissingInOrganisation
        {
            get
            {
                return Translate("EpjApiReshIdMissingInOrganisation");
            }
        }

        /// <summary>
        /// This text takes no arguments, so no version values appear in it unless the translation
        /// itself contains them as fixed words.
        /// </summary>
        public string EpjApiClientAndServerVersionMismatchFault
        {
            get
            {
                return Translate("EpjApiClientAndServerVersionMismatchFault");
            }
        }

        /// <summary>
        /// Of the Printing members, only PrintingConfirmForm, PrintingConfirmPrintPage and
        /// PrintingConfirmPrintType take values. All the others return fixed texts.
        /// </summary>
        public string PrintingConfigurationMissing
        {
            get
            {
                return Translate("PrintingConfigurationMissing");
            }
        }

        public string PrintingConfirmDialogHeading
        {
            get
            {
                return Translate("PrintingConfirmDialogHeading");
            }
        }

        /// <summary>
        /// The three PrintingConfirm methods each format their own key separately. Their
        /// placeholders and arguments must be kept consistent per key, not across them.
        /// </summary>
        public string PrintingConfirmForm(params object[] args)
        {
            // Example: the text "Form {0} of {1}" with (2, 3) gives "Form 2 of 3". Numbers are
            // formatted with the current culture, which matters for decimal values such as 1.5.
            return string.Format(Translate("PrintingConfirmForm"), args);
        }

        /// <summary>
        /// Formatted independently of PrintingConfirmForm, so its own argument count applies.
        /// </summary>
        public string PrintingConfirmPrintPage(params object[] args)
        {
            // A negative alignment such as "{0,-10}" in the translated text pads the value on the
            // right to a width of ten, instead of on the left.
            return string.Format(Translate("PrintingConfirmPrintPage"), args);
        }

        /// <summary>
        /// Formatted independently of the other PrintingConfirm texts, so its own argument count
        /// applies.
        /// </summary>
        public string PrintingConfirmPrintType(params object[] args)
        {
            // A format specifier that the value's type cannot use is not always rejected. Strings
            // ignore it, so "{0:X}" with a string argument shows the string, but "{0:X}" with a
            // double throws FormatException.
            return string.Format(Translate("PrintingConfirmPrintType"), args);
        }

        public string PrintingConfirmStopPrintingButton
        {
            get
            {
                return Translate("PrintingConfirmStopPrintingButton");
            }
        }

        public string PrintingReady
        {
            get
            {
                return Translate("PrintingReady");
            }
        }

        /// <summary>
        /// The printout type captions A, Blue and White are separate keys. Nothing here maps a
        /// printout type to its caption.
        /// </summary>
        public string PrintingPrintoutTypeA
        {
            get
            {
                return Translate("PrintingPrintoutTypeA");
            }
        }

        public string PrintingSlvResept
        {
            get
            {
                return Translate("PrintingSlvResept");
            }
        }

        public string PrintingPrintoutTypeBlue
        {
            get
            {
                return Translate("PrintingPrintoutTypeBlue");
            }
        }

        public string PrintingPrintoutTypeWhite
        {
            get
            {
                return Translate("PrintingPrintoutTypeWhite");
            }
        }

        /// <summary>
        /// The Clipboard group returns fixed texts and none takes arguments. Values such as dates
        /// or references placed next to these captions are joined by the caller.
        /// </summary>
        public string ClipboardHeading
        {
            get
            {
                return Translate("ClipboardHeading");
            }
        }

        public string ClipboardRef
        {
            get
            {
                return Translate("ClipboardRef");
            }
        }

        /// <summary>
        /// ClipboardUntil carries no date itself. Any date shown after it is formatted somewhere
        /// else, not by string.Format in this class.
        /// </summary>
        public string ClipboardUntil
        {
            get
            {
                return Translate("ClipboardUntil");
            }
        }

        public string ClipboardStoppedMedications
        {
            get
            {
                return Translate("ClipboardStoppedMedications");
            }
        }

        public string ClipboardNib
        {
            get
            {
                return Translate("ClipboardNib");
            }
        }

        public string ClipboardFib
        {
            get
            {
                return Translate("ClipboardFib");
            }
        }

        public string ClipboardCave
        {
            get
            {
                return Translate("ClipboardCave");
            }
        }

        /// <summary>
        /// ClipboardUsageFixed, ClipboardUsageAsNeeded and ClipboardUsageCourse are three fixed
        /// labels. Choosing among them for a usage value happens outside this class.
        /// </summary>
        public string ClipboardUsageFixed
        {
            get
            {
                return Translate("ClipboardUsageFixed");
            }
        }

        public string ClipboardUsageAsNeeded
        {
            get
            {
                return Translate("ClipboardUsageAsNeeded");
            }
        }

        public string ClipboardUsageCourse
        {
            get
            {
                return Translate("ClipboardUsageCourse");
            }
        }

        /// <summary>
        /// The App members are fixed texts with no arguments, so they cannot name the view or the
        /// state involved.
        /// </summary>
        public string AppCannotCloseMessage
        {
            get
            {
                return Translate("AppCannotCloseMessage");
            }
        }

        public string AppCannotLaunchDirectly
        {
            get
            {
                return Translate("AppCannotLaunchDirectly");
            }
        }

        public string AppPleaseWaitWhileAppCloses
        {
            get
            {
                return Translate("AppPleaseWaitWhileAppCloses");
            }
        }

        /// <summary>
        /// S00NoPrescriptions and S00NoRecalls are separate empty-state texts, each with its own
        /// key and its own lookup.
        /// </summary>
        public string S00NoPrescriptions
        {
            get
            {
                return Translate("S00NoPrescriptions");
            }
        }

        /// <summary>
        /// The singular text is a plain getter and takes no values, while S00RecallPlural below is
        /// formatted with args. Callers choose between them, and nothing in this class picks the
        /// form from a count.
        /// </summary>
        public string S00RecallSingular
        {
            get
            {
                return Translate("S00RecallSingular");
            }
        }

        /// <summary>
        /// Formatted with args, unlike S00RecallSingular. Any count shown comes from the caller's
        /// arguments.
        /// </summary>
        public string S00RecallPlural(params object[] args)
        {
            // Example: a plural text "{0} recalls" with args (3) gives "3 recalls". Passing 1
            // still uses this plural text and gives "1 recalls".
            return string.Format(Translate("S00RecallPlural"), args);
        }

        public string S00NoRecalls
        {
            get
            {
                return Translate("S00NoRecalls");
            }
        }

        /// <summary>
        /// Most S00 buttons come as a caption key and a tooltip key. A button that shows both reads
        /// two properties, so both keys need entries for every language.
        /// </summary>
        public string S00SendButton
        {
            get
            {
                return Translate("S00SendButton");
            }
        }

        public string S00SignAndSendButton
        {
            get
            {
                return Translate("S00SignAndSendButton");
            }
        }

        public string S00SignAndSendButtonTooltip
        {
            get
            {
                return Translate("S00SignAndSendButtonTooltip");
            }
        }

        public string S00SendButtonTooltip
        {
            get
            {
                return Translate("S00SendButtonTooltip");
            }
        }

        /// <summary>
        /// S00M95RequestErrorTitle and S00M95RequestErrorMessage are fixed texts. No error detail
        /// is passed in, so the message cannot include the cause.
        /// </summary>
        public string S00M95RequestErrorTitle
        {
            get
            {
                return Translate("S00M95RequestErrorTitle");
            }
        }

        public string S00M95RequestErrorMessage
        {
            get
            {
                return Translate("S00M95RequestErrorMessage");
            }
        }

        /// <summary>
        /// S00ShowLibHistoryButton and S00ShowInteractionAnalysisButton each pair with a tooltip
        /// key formed by adding Tooltip to the caption key.
        /// </summary>
        public string S00ShowLibHistoryButton
        {
            get
            {
                return Translate("S00ShowLibHistoryButton");
            }
        }

        public string S00ShowLibHistoryButtonTooltip
        {
            get
            {
                return Translate("S00ShowLibHistoryButtonTooltip");
            }
        }

        public string S00ShowInteractionAnalysisButton
        {
            get
            {
                return Translate("S00ShowInteractionAnalysisButton");
            }
        }

        public string S00ShowInteractionAnalysisButtonTooltip
        {
            get
            {
                return Translate("S00ShowInteractionAnalysisButtonTooltip");
            }
        }

        /// <summary>
        /// The S00Print members come in caption and tooltip pairs. The WithChanges and
        /// FromAdmission variants have longer key names but follow the same one-key, one-lookup
        /// rule.
        /// </summary>
        public string S00PrintButton
        {
            get
            {
                return Translate("S00PrintButton");
            }
        }

        public string S00PrintButtonTooltip
        {
            get
            {
                return Translate("S00PrintButtonTooltip");
            }
        }

        public string S00PrintLibButton
        {
            get
            {
                return Translate("S00PrintLibButton");
            }
        }

        public string S00PrintLibButtonTooltip
        {
            get
            {
                return Translate("S00PrintLibButtonTooltip");
            }
        }

        public string S00PrintVibButton
        {
            get
            {
                return Translate("S00PrintVibButton");
            }
        }

        public string S00PrintVibButtonTooltip
        {
            get
            {
                return Translate("S00PrintVibButtonTooltip");
            }
        }

        public string S00PrintVibWithChangesButton
        {
            get
            {
                return Translate("S00PrintVibWithChangesButton");
            }
        }

        public string S00PrintVibWithChangesButtonTooltip
        {
            get
            {
                return Translate("S00PrintVibWithChangesButtonTooltip");
            }
        }

        public string S00PrintVibWithChangesFromAdmissionButton
        {
            get
            {
                return Translate("S00PrintVibWithChangesFromAdmissionButton");
            }
        }

        public string S00PrintVibWithChangesFromAdmissionButtonTooltip
        {
            get
            {
                return Translate("S00PrintVibWithChangesFromAdmissionButtonTooltip");
            }
        }

        /// <summary>
        /// S00PrintTodaysERpPreTooltip does not repeat the full name of
        /// S00PrintTodaysERpPrescriptions. The two are linked only by how callers use them, not by
        /// a shared key pattern.
        /// </summary>
        public string S00PrintTodaysERpPrescriptions
        {
            get
            {
                return Translate("S00PrintTodaysERpPrescriptions");
            }
        }

        public string S00PrintTodaysERpPreTooltip
        {
            get
            {
                return Translate("S00PrintTodaysERpPreTooltip");
            }
        }

        public string S00PrintReseptButton
        {
            get
            {
                return Translate("S00PrintReseptButton");
            }
        }

        public string S00PrintReseptButtonTooltip
        {
            get
            {
                return Translate("S00PrintReseptButtonTooltip");
            }
        }

        public string S00ViewApplicationStatusButton
        {
            get
            {
                return Translate("S00ViewApplicationStatusButton");
            }
        }

        public string S00ViewApplicationStatusButtonTooltip
        {
            get
            {
                return Translate("S00ViewApplicationStatusButtonTooltip");
            }
        }

        public string S00EditTodaysRatesButton
        {
            get
            {
                return Translate("S00EditTodaysRatesButton");
            }
        }

        public string S00EditTodaysRatesButtonTooltip
        {
            get
            {
                return Translate("S00EditTodaysRatesButtonTooltip");
            }
        }

        public string S00ShowRFQueryButton
        {
            get
            {
                return Translate("S00ShowRFQueryButton");
            }
        }

        public string S00ShowRFQueryButtonTooltip
        {
            get
            {
                return Translate("S00ShowRFQueryButtonTooltip");
            }
        }

        /// <summary>
        /// S00BackButtonToolTip and S00LogoutButtonToolTip spell ToolTip with a capital T, unlike
        /// the Tooltip in most other S00 keys. The key strings carry that spelling into the lookup.
        /// </summary>
        public string S00BackButton
        {
            get
            {
                return Translate("S00BackButton");
            }
        }
        
        public string S00BackButtonToolTip
        {
            get
            {
                return Translate("S00BackButtonToolTip");
            }
        }

        public string S00LogoutButton
        {
            get
            {
                return Translate("S00LogoutButton");
            }
        }

        public string S00LogoutButtonToolTip
        {
            get
            {
                return Translate("S00LogoutButtonToolTip");
            }
        }

        public string S00CreateDeliveryRequestButton
        {
            get
            {
                return Translate("S00CreateDeliveryRequestButton");
            }
        }

        /// <summary>
        /// The translated text decides where and whether the supplied values appear. Values without
        /// a matching placeholder are dropped without error.
        /// </summary>
        public string S00PrescriptionsAlreadyInRf(params object[] args)
        {
            // Example: "{0} of {1} already present" with (2, 5) returns "2 of 5 already present".
            // Another language can use "{1}: {0}" to give "5: 2" without any change to the caller.
            return string.Format(Translate("S00PrescriptionsAlreadyInRf"), args);
        }

        /// <summary>
        /// Same placeholder rule as S00PrescriptionsAlreadyInRf. The two keys are formatted
        /// independently.
        /// </summary>
        public string S00PrescriptionsNotFoundInRf(params object[] args)
        {
            // Each value is turned into text with ToString, or through IFormattable and the
            // current culture when the value supports it. A custom object without a ToString
            // override shows its type name.
            return string.Format(Translate("S00PrescriptionsNotFoundInRf"), args);
        }

        public string S00PatientBirthDateMissing
        {
            get
            {
                return Translate("S00PatientBirthDateMissing");
            }
        }

        public string S00RfWarningErrorTitle
        {
            get
            {
                return Translate("S00RfWarningErrorTitle");
            }
        }

        public string S00PopupPatientHasUnsentItems
        {
            get
            {
                return Translate("S00PopupPatientHasUnsentItems");
            }
        }

        /// <summary>
        /// The three S00SelectDoctor texts and S00DoctorListCaption are fixed. Doctor names in any
        /// such list do not pass through this class.
        /// </summary>
        public string S00SelectDoctorCaption
        {
            get
            {
                return Translate("S00SelectDoctorCaption");
            }
        }

        public string S00SelectDoctorForPrintoutText
        {
            get
            {
                return Translate("S00SelectDoctorForPrintoutText");
            }
        }

        public string S00SelectDoctorForNotificationText
        {
            get
            {
                return Translate("S00SelectDoctorForNotificationText");
            }
        }

        public string S00DoctorListCaption
        {
            get
            {
                return Translate("S00DoctorListCaption");
            }
        }

        /// <summary>
        /// The S00NotificationSubject methods each read their own key. Keeping their placeholder
        /// indexes aligned lets callers pass the same argument list to whichever one they pick, but
        /// nothing here enforces that.
        /// </summary>
        public string S00NotificationSubjectM1AndM5(params object[] args)
        {
            // Example: with the text "{0} and {1}" and args ("a", "b"), the result is "a and b".
            // None of the seven subject methods checks which subject suits the case; the caller
            // picks one by calling it.
            return string.Format(Translate("S00NotificationSubjectM1AndM5"), args);
        }

        /// <summary>
        /// Same placeholder rule as the other S00NotificationSubject methods.
        /// </summary>
        public string S00NotificationSubjectM1(params object[] args)
        {
            // Each of these methods reads its key afresh. Formatting the same subject twice costs
            // two lookups and can give different text if Translate's result changes between the
            // calls.
            return string.Format(Translate("S00NotificationSubjectM1"), args);
        }

        /// <summary>
        /// Same placeholder rule as the other S00NotificationSubject methods.
        /// </summary>
        public string S00NotificationSubjectM5(params object[] args)
        {
            return string.Format(Translate("S00NotificationSubjectM5"), args);
        }

        /// <summary>
        /// Same placeholder rule as the other S00NotificationSubject methods.
        /// </summary>
        public string S00NotificationSubjectM1M5AndReg(params object[] args)
        {
            // A null argument is formatted as an empty string, so a missing value leaves a gap in
            // the subject instead of causing an error.
            return string.Format(Translate("S00NotificationSubjectM1M5AndReg"), args);
        }
        
        /// <summary>
        /// Same placeholder rule as the other S00NotificationSubject methods.
        /// </summary>
        public string S00NotificationSubjectM1AndReg(params object[] args)
        {
            // Placeholders may repeat: "{0} / {0}" with ("a") gives "a / a", so one argument can
            // fill several places.
            return string.Format(Translate("S00NotificationSubjectM1AndReg"), args);
        }
        
        /// <summary>
        /// Same placeholder rule as the other S00NotificationSubject methods.
        /// </summary>
        public string S00NotificationSubjectM5AndReg(params object[] args)
        {
            // Placeholders need not appear in order or at all. A text using only {1} with ("a",
            // "b") gives "b", and "a" goes unused.
            return string.Format(Translate("S00NotificationSubjectM5AndReg"), args);
        }
        
        /// <summary>
        /// Same placeholder rule as the other S00NotificationSubject methods.
        /// </summary>
        public string S00NotificationSubjectReg(params object[] args)
        {
            // For a text with no placeholders, the call returns the translated text whatever
            // arguments are passed, as long as the args array itself is not null.
            return string.Format(Translate("S00NotificationSubjectReg"), args);
        }

        /// <summary>
        /// Formatted with args. A placeholder in the translated text that is missing from args
        /// throws FormatException.
        /// </summary>
        public string S00SendingPrintingPendingForDoctor(params object[] args)
        {
            // The args array is passed straight to string.Format. A caller that passes a list
            // object instead of its items gets the list's ToString, usually its type name, in {0}.
            return string.Format(Translate("S00SendingPrintingPendingForDoctor"), args);
        }

        /// <summary>
        /// S00NotPrintButton and S00AskIfToPrintBeforeLogout are independent keys. Whether they
        /// appear together is not settled in this class.
        /// </summary>
        public string S00NotPrintButton
        {
            get
            {
                return Translate("S00NotPrintButton");
            }
        }

        public string S00AskIfToPrintBeforeLogout
        {
            get
            {
                return Translate("S00AskIfToPrintBeforeLogout");
            }
        }

        public string S00PrescriptionsContainingRefNumbersSentToRfMsg
        {
            get
            {
                return Translate("S00PrescriptionsContainingRefNumbersSentToRfMsg");
            }
        }
        
        public string S00PloManagedMedicationAdministrationMsg
        {
            get
            {
                return Translate("S00PloManagedMedicationAdministrationMsg");
            }
        }

        /// <summary>
        /// S00CopyVibToClipboard and its tooltip are two keys, and S00VibPlacedOnClipboardTitle and
        /// S00VibPlacedOnClipboardMessage further down are two more. All four are looked up
        /// independently.
        /// </summary>
        public string S00CopyVibToClipboard
        {
            get
            {
                return Translate("S00CopyVibToClipboard");
            }
        }

        public string S00CopyVibToClipboardTooltip
        {
            get
            {
                return Translate("S00CopyVibToClipboardTooltip");
            }
        }

        /// <summary>
        /// The confirm and update texts for admission and discharge come in parallel sets with one
        /// key per variant. A wording change in one set does not carry over to the other.
        /// </summary>
        public string S00ConfirmVib
        {
            get
            {
                return Translate("S00ConfirmVib");
            }
        }

        public string S00ConfirmAdmissionVib
        {
            get
            {
                return Translate("S00ConfirmAdmissionVib");
            }
        }

        public string S00ConfirmAdmissionVibTooltip
        {
            get
            {
                return Translate("S00ConfirmAdmissionVibTooltip");
            }
        }

        public string S00UpdateAdmissionVib
        {
            get
            {
                return Translate("S00UpdateAdmissionVib");
            }
        }

        public string S00ConfirmDischargeVib
        {
            get
            {
                return Translate("S00ConfirmDischargeVib");
            }
        }

        public string S00ConfirmDischargeVibTooltip
        {
            get
            {
                return Translate("S00ConfirmDischargeVibTooltip");
            }
        }

        public string S00UpdateDischargeVib
        {
            get
            {
                return Translate("S00UpdateDischargeVib");
            }
        }

        /// <summary>
        /// The discharge and admission confirmations each have a separate caption key and message
        /// key, so showing both dialogs takes four lookups.
        /// </summary>
        public string S00ConfirmVibForDischargeCaption
        {
            get
            {
                return Translate("S00ConfirmVibForDischargeCaption");
            }
        }

        public string S00ConfirmVibForDischargeMessage
        {
            get
            {
                return Translate("S00ConfirmVibForDischargeMessage");
            }
        }

        public string S00ConfirmVibForAdmissionCaption
        {
            get
            {
                return Translate("S00ConfirmVibForAdmissionCaption");
            }
        }

        public string S00ConfirmVibForAdmissionMessage
        {
            get
            {
                return Translate("S00ConfirmVibForAdmissionMessage");
            }
        }

        public string S00VibPlacedOnClipboardTitle
        {
            get
            {
                return Translate("S00VibPlacedOnClipboardTitle");
            }
        }

        public string S00VibPlacedOnClipboardMessage
        {
            get
            {
                return Translate("S00VibPlacedOnClipboardMessage");
            }
        }

        /// <summary>
        /// S00SendingToRf returns a fixed progress text. The property takes no arguments, so the
        /// text carries no count.
        /// </summary>
        public string S00SendingToRf
        {
            get
            {
                return Translate("S00SendingToRf");
            }
        }

        public string S00UnableToSendM95
        {
            get
            {
                return Translate("S00UnableToSendM95");
            }
        }

        /// <summary>
        /// The S01To05 group mostly names its keys Button and ButtonTooltip, and the key strings
        /// copy that naming exactly. Tooltip here and ToolTip in some S00 keys are therefore
        /// different strings.
        /// </summary>
        public string S01To05ExternalPrescriptionsHeader
        {
            get
            {
                return Translate("S01To05ExternalPrescriptionsHeader");
            }
        }

        public string S01To05SearchMedicineButton
        {
            get
            {
                return Translate("S01To05SearchMedicineButton");
            }
        }

        public string S01To05SearchMedicineTooltip
        {
            get
            {
                return Translate("S01To05SearchMedicineTooltip");
            }
        }

        public string S01To05SearchIndicationButton
        {
            get
            {
                return Translate("S01To05SearchIndicationButton");
            }
        }

        public string S01To05SearchOtherButton
        {
            get
            {
                return Translate("S01To05SearchOtherButton");
            }
        }

        /// <summary>
        /// Renew, renew all and renew with change each have a caption key and a tooltip key, and
        /// all six are read separately.
        /// </summary>
        public string S01To05RenewAllButton
        {
            get
            {
                return Translate("S01To05RenewAllButton");
            }
        }

        public string S01To05RenewAllTooltip
        {
            get
            {
                return Translate("S01To05RenewAllTooltip");
            }
        }

        public string S01To05RenewButton
        {
            get
            {
                return Translate("S01To05RenewButton");
            }
        }

        public string S01To05RenewButtonTooltip
        {
            get
            {
                return Translate("S01To05RenewButtonTooltip");
            }
        }

        public string S01To05RenewWithChangeButton
        {
            get
            {
                return Translate("S01To05RenewWithChangeButton");
            }
        }

        public string S01To05RenewWithChangeButtonTooltip
        {
            get
            {
                return Translate("S01To05RenewWithChangeButtonTooltip");
            }
        }

        public string S01To05ChangeButton
        {
            get
            {
                return Translate("S01To05ChangeButton");
            }
        }

        public string S01To05RecallButton
        {
            get
            {
                return Translate("S01To05RecallButton");
            }
        }

        public string S01To05RecallButtonTooltip
        {
            get
            {
                return Translate("S01To05RecallButtonTooltip");
            }
        }

        public string S01To05StopButton
        {
            get
            {
                return Translate("S01To05StopButton");
            }
        }

        public string S01To05StopButtonTooltip
        {
            get
            {
                return Translate("S01To05StopButtonTooltip");
            }
        }

        public string S01To05SendRequestToHelfoButton
        {
            get
            {
                return Translate("S01To05SendRequestToHelfoButton");
            }
        }

        public string S01To05SendRequestToHelfoButtonTooltip
        {
            get
            {
                return Translate("S01To05SendRequestToHelfoButtonTooltip");
            }
        }

        /// <summary>
        /// The key strings for the 3A and 3B variants differ only in their last character, so a
        /// typo in either quietly returns the other's lookup result or none.
        /// </summary>
        public string S01To05RefHjemmel3A
        {
            get
            {
                return Translate("S01To05RefHjemmel3A");
            }
        }

        /// <summary>
        /// The property name has a trailing space before the brace. It has no effect on the key
        /// string.
        /// </summary>
        public string S01To05RefHjemmel3B 
        {
            get
            {
                return Translate("S01To05RefHjemmel3B");
            }
        }

        public string S01To05ShowDispensingButton
        {
            get
            {
                return Translate("S01To05ShowDispensingButton");
            }
        }

        public string S01To05ShowDispensingButtonTooltip
        {
            get
            {
                return Translate("S01To05ShowDispensingButtonTooltip");
            }
        }

        public string S01To05CreateTemplateFromPrescriptionButton
        {
            get
            {
                return Translate("S01To05CreateTemplateFromPrescriptionButton");
            }
        }

        public string S01To05CreateTemplateFromPrescriptionButtonTooltip
        {
            get
            {
                return Translate("S01To05CreateTemplateFromPrescriptionButtonTooltip");
            }
        }

        public string S01To05UndoButton
        {
            get
            {
                return Translate("S01To05UndoButton");
            }
        }

        public string S01To05UndoButtonTooltip
        {
            get
            {
                return Translate("S01To05UndoButtonTooltip");
            }
        }

        /// <summary>
        /// Accept and reject are matching pairs of caption and tooltip. The class passes the keys
        /// through unchanged, so keeping their translations consistent is up to the tables.
        /// </summary>
        public string S01To05AcceptButton
        {
            get
            {
                return Translate("S01To05AcceptButton");
            }
        }

        public string S01To05AcceptButtonTooltip
        {
            get
            {
                return Translate("S01To05AcceptButtonTooltip");
            }
        }

        public string S01To05RejectButton
        {
            get
            {
                return Translate("S01To05RejectButton");
            }
        }

        public string S01To05RejectButtonTooltip
        {
            get
            {
                return Translate("S01To05RejectButtonTooltip");
            }
        }
        /// <summary>
        /// A new member added to this class needs a matching key in every translation source, since
        /// the key is looked up at run time and not checked when the code is built.
        /// </summary>
        public string S01To05ImportButton
        {
            get
            {
                return Translate("S01To05ImportButton");
            }
        }

        public string S01To05RemoveButton
        {
            get
            {
                return Translate("S01To05RemoveButton");
            }
        }

        public string S01To05ShowStoppedButton
        {
            get
            {
                return Translate("S01To05ShowStoppedButton");
            }
        }

        public string S01To05ShowActiveButton
        {
            get
            {
                return Translate("S01To05ShowActiveButton");
            }
        }

        /// <summary>
        /// DeleteVibItem keeps its caption and its tooltip under two keys, like the other buttons
        /// in this group.
        /// </summary>
        public string S01To05DeleteVibItemButton
        {
            get
            {
                return Translate("S01To05DeleteVibItemButton");
            }
        }

        public string S01To05DeleteVibItemButtonTooltip
        {
            get
            {
                return Translate("S01To05DeleteVibItemButtonTooltip");
            }
        }

        /// <summary>
        /// S01To05ShowInactiveCheckbox returns only a caption. The checked state is not held in
        /// this class.
        /// </summary>
        public string S01To05ShowInactiveCheckbox
        {
            get
            {
                return Translate("S01To05ShowInactiveCheckbox");
            }
        }

        public string S01To05SlvWarningToolTip
        {
            get
            {
                return Translate("S01To05SlvWarningToolTip");
            }
        }

        public string S01To05RfMultipleErrors
        {
            get
            {
                return Translate("S01To05RfMultipleErrors");
            }
        }

        public string S01To05RenewReason
        {
            get
            {
                return Translate("S01To05RenewReason");
            }
        }

        /// <summary>
        /// The S01To05GridLine keys name row captions and the S01To05GridColumn keys name column
        /// captions. ActiveIngredient, Status and ReitUtl appear in both sets, each time under two
        /// distinct keys.
        /// </summary>
        public string S01To05GridLineDosage
        {
            get
            {
                return Translate("S01To05GridLineDosage");
            }
        }

        public string S01To05GridLineStarted
        {
            get
            {
                return Translate("S01To05GridLineStarted");
            }
        }

        public string S01To05GridLineStopped
        {
            get
            {
                return Translate("S01To05GridLineStopped");
            }
        }

        public string S01To05GridLineReimbursement
        {
            get
            {
                return Translate("S01To05GridLineReimbursement");
            }
        }

        public string S01To05GridLineReitUtl
        {
            get
            {
                return Translate("S01To05GridLineReitUtl");
            }
        }

        public string S01To05GridLineStatus
        {
            get
            {
                return Translate("S01To05GridLineStatus");
            }
        }

        /// <summary>
        /// GridLineActiveIngredient and GridColumnActiveIngredient read different keys, so they can
        /// be translated differently even when the wording is meant to match.
        /// </summary>
        public string S01To05GridLineActiveIngredient
        {
            get
            {
                return Translate("S01To05GridLineActiveIngredient");
            }
        }

        public string S01To05GridLineDeliveryDate
        {
            get
            {
                return Translate("S01To05GridLineDeliveryDate");
            }
        }

        public string S01To05GridLineStatusHelfo
        {
            get
            {
                return Translate("S01To05GridLineStatusHelfo");
            }
        }

        public string S01To05GridLineStatusSlv
        {
            get
            {
                return Translate("S01To05GridLineStatusSlv");
            }
        }

        public string S01To05GridLineNoDispensing
        {
            get
            {
                return Translate("S01To05GridLineNoDispensing");
            }
        }

        public string S01To05GridLinePackageInformation
        {
            get
            {
                return Translate("S01To05GridLinePackageInformation");
            }
        }

        public string S01To05GridLineInstitutedBy
        {
            get
            {
                return Translate("S01To05GridLineInstitutedBy");
            }
        }

        public string S01To05GridLinePrescribedBy
        {
            get
            {
                return Translate("S01To05GridLinePrescribedBy");
            }
        }

        public string S01To05GridLineRegisteredBy
        {
            get
            {
                return Translate("S01To05GridLineRegisteredBy");
            }
        }

        public string S01To05GridLineDeliveryRequest
        {
            get
            {
                return Translate("S01To05GridLineDeliveryRequest");
            }
        }

        public string S01To05GridLineReseptSentDate
        {
            get
            {
                return Translate("S01To05GridLineReseptSentDate");
            }
        }

        /// <summary>
        /// Column captions are fixed strings. The grid's column order and widths are not decided in
        /// this class.
        /// </summary>
        public string S01To05GridColumnUse
        {
            get
            {
                return Translate("S01To05GridColumnUse");
            }
        }

        public string S01To05GridColumnMedicationWarnings
        {
            get
            {
                return Translate("S01To05GridColumnMedicationWarnings");
            }
        }

        public string S01To05GridColumnRf
        {
            get
            {
                return Translate("S01To05GridColumnRf");
            }
        }

        public string S01To05GridColumnParagraph
        {
            get
            {
                return Translate("S01To05GridColumnParagraph");
            }
        }

        public string S01To05GridColumnCode
        {
            get
            {
                return Translate("S01To05GridColumnCode");
            }
        }

        /// <summary>
        /// The medication, medical disposable, vaccine and nutrition column captions are four keys.
        /// Choosing which one heads a column for a given item is left to the caller.
        /// </summary>
        public string S01To05GridColumnMedication
        {
            get
            {
                return Translate("S01To05GridColumnMedication");
            }
        }

        public string S01To05GridColumnMedicalDisposable
        {
            get
            {
                return Translate("S01To05GridColumnMedicalDisposable");
            }
        }

        public string S01To05GridColumnVaccine
        {
            get
            {
                return Translate("S01To05GridColumnVaccine");
            }
        }

        public string S01To05GridColumnNutrition
        {
            get
            {
                return Translate("S01To05GridColumnNutrition");
            }
        }

        /// <summary>
        /// LastChanged, ActiveUntil, ValidUntil and LastDelivered are captions only. The dates
        /// beneath them are not formatted here.
        /// </summary>
        public string S01To05GridColumnLastChanged
        {
            get
            {
                return Translate("S01To05GridColumnLastChanged");
            }
        }

        public string S01To05GridColumnActiveUntil
        {
            get
            {
                return Translate("S01To05GridColumnActiveUntil");
            }
        }

        public string S01To05GridColumnValidUntil
        {
            get
            {
                return Translate("S01To05GridColumnValidUntil");
            }
        }

        public string S01To05GridColumnHelfoStatus
        {
            get
            {
                return Translate("S01To05GridColumnHelfoStatus");
            }
        }

        public string S01To05GridColumnLastDelivered
        {
            get
            {
                return Translate("S01To05GridColumnLastDelivered");
            }
        }

        public string S01To05GridColumnOwn
        {
            get
            {
                return Translate("S01To05GridColumnOwn");
            }
        }

        public string S01To05GridColumnStatus
        {
            get
            {
                return Translate("S01To05GridColumnStatus");
            }
        }

        public string S01To05GridColumnDiscontinued
        {
            get
            {
                return Translate("S01To05GridColumnDiscontinued");
            }
        }

        public string S01To05GridColumnAmount
        {
            get
            {
                return Translate("S01To05GridColumnAmount");
            }
        }

        public string S01To05GridColumnBruksomrade
        {
            get
            {
                return Translate("S01To05GridColumnBruksomrade");
            }
        }

        public string S01To05GridColumnActiveIngredient
        {
            get
            {
                return Translate("S01To05GridColumnActiveIngredient");
            }
        }

        /// <summary>
        /// S01To05GridColumnDssn is used as it stands, and its key string matches the member name
        /// as in every other member.
        /// </summary>
        public string S01To05GridColumnDssn
        {
            get
            {
                return Translate("S01To05GridColumnDssn");
            }
        }

        /// <summary>
        /// The last column caption follows the same rule as every member here: one fixed key, one
        /// Translate call per read, and no state kept between reads.
        /// </summary>
        public string S01To05GridColumnReitUtl
        {
            get
            {
                return Translate("S01To05GridColumnReitUtl");
            }
        }
    }
}
