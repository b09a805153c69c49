/*
 * Defines the WPF resource keys for the client's icons as public static ComponentResourceKey
 * fields. Each key pairs typeof(ClientIcons) with a string id. ComponentResourceKey equality
 * compares both parts, so an icon resource is found only under a key built from this same type and
 * the identical id. The type also ties the keys to this class's assembly, which WPF uses when it
 * searches theme dictionaries. The static initializers run once, in declaration order, before any
 * field is first read, and every lookup then shares the same key instances.
 */
using System.Windows;

namespace FM.Client
{
    public static class ClientIcons
    {
        /// <summary>
        /// These fields are static but not readonly, so assigning another key to one would send
        /// every later lookup through that field to a different resource.
        /// </summary>
        public static ResourceKey SmartCardChip = new ComponentResourceKey(typeof(ClientIcons), "SmartCardChip");

        public static ResourceKey BackToInbox = new ComponentResourceKey(typeof(ClientIcons), "BackToInbox");

        public static ResourceKey Notification = new ComponentResourceKey(typeof(ClientIcons), "Notification");

        public static ResourceKey MedicationWarning = new ComponentResourceKey(typeof(ClientIcons), "MedicationWarning");
        /// <summary>
        /// This id is separate from MedicationWarning, and WPF never falls back from one key to
        /// another, so the 16x16 resource needs its own dictionary entry under this exact id.
        /// </summary>
        public static ResourceKey MedicationWarning16x16 = new ComponentResourceKey(typeof(ClientIcons), "MedicationWarning16x16");

        public static ResourceKey PreviousPrescriptions = new ComponentResourceKey(typeof(ClientIcons), "PreviousPrescriptions");

        public static ResourceKey GenericSubstitution = new ComponentResourceKey(typeof(ClientIcons), "GenericSubstitution");

        public static ResourceKey SelectFile = new ComponentResourceKey(typeof(ClientIcons), "SelectFile");

        public static ResourceKey Info = new ComponentResourceKey(typeof(ClientIcons), "Info");

        /// <summary>
        /// Info, InfoCircle and InfoDisabled are three unrelated ids to WPF. A shared prefix
        /// creates no grouping, so each needs its own entry.
        /// </summary>
        public static ResourceKey InfoCircle = new ComponentResourceKey(typeof(ClientIcons), "InfoCircle");

        public static ResourceKey InfoDisabled = new ComponentResourceKey(typeof(ClientIcons), "InfoDisabled");

        public static ResourceKey SlvWarningBlueCircle = new ComponentResourceKey(typeof(ClientIcons), "SlvWarningBlueCircle");

        public static ResourceKey SlvWarningBlue = new ComponentResourceKey(typeof(ClientIcons), "SlvWarningBlue");
        /// <summary>
        /// The 16 suffix here and the 16x16 suffix on MedicationWarning16x16 are both just parts of
        /// the id string, so each pattern has to be matched exactly as written.
        /// </summary>
        public static ResourceKey SlvWarningBlue16 = new ComponentResourceKey(typeof(ClientIcons), "SlvWarningBlue16");

        public static ResourceKey SlvWarningDisabled = new ComponentResourceKey(typeof(ClientIcons), "SlvWarningDisabled");

        public static ResourceKey SlvPatientReport = new ComponentResourceKey(typeof(ClientIcons), "SlvPatientReport");


        /// <summary>
        /// The field is CaveWarning but the id is CaveWarningBlue, so a dictionary entry keyed by
        /// the field name alone would never be found.
        /// </summary>
        public static ResourceKey CaveWarning = new ComponentResourceKey(typeof(ClientIcons), "CaveWarningBlue");
        /// <summary>
        /// In the same way, CaveWarning16 looks up CaveWarningBlue16.
        /// </summary>
        public static ResourceKey CaveWarning16 = new ComponentResourceKey(typeof(ClientIcons), "CaveWarningBlue16");

        /// <summary>
        /// This disabled variant has no Blue in its id, unlike the two keys above it.
        /// </summary>
        public static ResourceKey CaveWarningDisabled = new ComponentResourceKey(typeof(ClientIcons), "CaveWarningDisabled");

        /// <summary>
        /// Red, Orange, Green and Unknown each have a plain id and a 16 id. The only disabled one
        /// is InteractionWarningDisabled16, which has no plain counterpart.
        /// </summary>
        public static ResourceKey InteractionWarningRed = new ComponentResourceKey(typeof(ClientIcons), "InteractionWarningRed");
        public static ResourceKey InteractionWarningRed16 = new ComponentResourceKey(typeof(ClientIcons), "InteractionWarningRed16");

        public static ResourceKey InteractionWarningOrange = new ComponentResourceKey(typeof(ClientIcons), "InteractionWarningOrange");
        public static ResourceKey InteractionWarningOrange16 = new ComponentResourceKey(typeof(ClientIcons), "InteractionWarningOrange16");

        public static ResourceKey InteractionWarningGreen = new ComponentResourceKey(typeof(ClientIcons), "InteractionWarningGreen");
        public static ResourceKey InteractionWarningGreen16 = new ComponentResourceKey(typeof(ClientIcons), "InteractionWarningGreen16");

        public static ResourceKey InteractionWarningUnknown = new ComponentResourceKey(typeof(ClientIcons), "InteractionWarningUnknown");
        public static ResourceKey InteractionWarningUnknown16 = new ComponentResourceKey(typeof(ClientIcons), "InteractionWarningUnknown16");
        public static ResourceKey InteractionWarningDisabled16 = new ComponentResourceKey(typeof(ClientIcons), "InteractionWarningDisabled16");


        public static ResourceKey DoubleMedicationWarning = new ComponentResourceKey(typeof(ClientIcons), "DoubleMedicationWarning");
        public static ResourceKey DoubleMedicationWarning16 = new ComponentResourceKey(typeof(ClientIcons), "DoubleMedicationWarning16");

        public static ResourceKey ShowHandledInteractions = new ComponentResourceKey(typeof(ClientIcons), "ShowHandledInteractions");

        public static ResourceKey TreeViewOrganization = new ComponentResourceKey(typeof(ClientIcons), "TreeViewOrganization");

        public static ResourceKey TreeViewUser = new ComponentResourceKey(typeof(ClientIcons), "TreeViewUser");

        public static ResourceKey ShowSamstemming = new ComponentResourceKey(typeof(ClientIcons), "ShowSamstemming");

        /// <summary>
        /// The LibHistorikk_ ids keep the underscore as written. Ids are compared as exact,
        /// case-sensitive strings, so any spelling change breaks the match.
        /// </summary>
        public static ResourceKey LibHistorikk_OpenVib = new ComponentResourceKey(typeof(ClientIcons), "LibHistorikk_OpenVib");
        public static ResourceKey LibHistorikk_PrintoutDetails = new ComponentResourceKey(typeof(ClientIcons), "LibHistorikk_PrintoutDetails");
        public static ResourceKey LibHistorikk_Samstemming = new ComponentResourceKey(typeof(ClientIcons), "LibHistorikk_Samstemming");

        public static ResourceKey ChangeGrouping = new ComponentResourceKey(typeof(ClientIcons), "ChangeGrouping");

        public static ResourceKey Hyperlink = new ComponentResourceKey(typeof(ClientIcons), "Hyperlink");

        public static ResourceKey PloOrMultidosePatient = new ComponentResourceKey(typeof(ClientIcons), "PloOrMultidosePatient");

        public static ResourceKey Books = new ComponentResourceKey(typeof(ClientIcons), "Books");

        /// <summary>
        /// ExpanderUp and ExpanderDown are two separate ids, and nothing in the keys relates one to
        /// the other.
        /// </summary>
        public static ResourceKey ExpanderUp = new ComponentResourceKey(typeof(ClientIcons), "ExpanderUp");
        public static ResourceKey ExpanderDown = new ComponentResourceKey(typeof(ClientIcons), "ExpanderDown");

        public static ResourceKey Save = new ComponentResourceKey(typeof(ClientIcons), "Save");

        public static ResourceKey Lookup = new ComponentResourceKey(typeof(ClientIcons), "Lookup");

        /// <summary>
        /// Add and AddToList are separate ids, so defining a resource for one does not supply the
        /// other.
        /// </summary>
        public static ResourceKey Add = new ComponentResourceKey(typeof(ClientIcons), "Add");

        /// <summary>
        /// Pluss-ikon.
        /// </summary>
        public static ResourceKey AddToList = new ComponentResourceKey(typeof(ClientIcons), "AddToList");

        /// <summary>
        /// Redigeringsikon (skrivemaskin, blyant eller lignende).
        /// </summary>
        public static ResourceKey EditInList = new ComponentResourceKey(typeof(ClientIcons), "EditInList");

        /// <summary>
        /// Sletteikon.
        /// </summary>
        public static ResourceKey DeleteFromList = new ComponentResourceKey(typeof(ClientIcons), "DeleteFromList");

        public static ResourceKey NewHelfoApplication = new ComponentResourceKey(typeof(ClientIcons), "NewHelfoApplication");

        public static ResourceKey RegisterHelfoApplicationReply = new ComponentResourceKey(typeof(ClientIcons), "RegisterHelfoApplicationReply");

        /// <summary>
        /// DeletePrescription, DiscardPrescription and DeleteMedication are three separate ids,
        /// each resolved on its own, so they may point to different images.
        /// </summary>
        public static ResourceKey DeletePrescription = new ComponentResourceKey(typeof(ClientIcons), "DeletePrescription");

        public static ResourceKey DiscardPrescription = new ComponentResourceKey(typeof(ClientIcons), "DiscardPrescription");

        public static ResourceKey NewFreetextMedication = new ComponentResourceKey(typeof(ClientIcons), "NewFreetextMedication");

        public static ResourceKey NewPreparation = new ComponentResourceKey(typeof(ClientIcons), "NewPreparation");

        public static ResourceKey RemoveFromInternalList = new ComponentResourceKey(typeof(ClientIcons), "RemoveFromInternalList");

        public static ResourceKey MedicationReview = new ComponentResourceKey(typeof(ClientIcons), "MedicationReview");

        public static ResourceKey Print = new ComponentResourceKey(typeof(ClientIcons), "Print");

        /// <summary>
        /// This id is distinct from ShowHandledInteractions above, so the two keys can resolve to
        /// different resources.
        /// </summary>
        public static ResourceKey HandledInteractions = new ComponentResourceKey(typeof(ClientIcons), "HandledInteractions");

        public static ResourceKey Accept = new ComponentResourceKey(typeof(ClientIcons), "Accept");

        public static ResourceKey Reject = new ComponentResourceKey(typeof(ClientIcons), "Reject");

        public static ResourceKey Approve = new ComponentResourceKey(typeof(ClientIcons), "Approve");

        public static ResourceKey Copy = new ComponentResourceKey(typeof(ClientIcons), "Copy");

        /// <summary>
        /// RejectCross is a different id from Reject, so a dictionary that defines only Reject
        /// leaves this lookup unresolved.
        /// </summary>
        public static ResourceKey RejectCross = new ComponentResourceKey(typeof(ClientIcons), "RejectCross");

        public static ResourceKey Clock = new ComponentResourceKey(typeof(ClientIcons), "Clock");

        public static ResourceKey StructuredDosingIndicator = new ComponentResourceKey(typeof(ClientIcons), "StructuredDosingIndicator");
        /// <summary>
        /// The disabled id repeats the full base id and adds Disabled, as InfoDisabled does, while
        /// SlvWarningDisabled and CaveWarningDisabled do not follow this pattern exactly.
        /// </summary>
        public static ResourceKey StructuredDosingIndicatorDisabled = new ComponentResourceKey(typeof(ClientIcons), "StructuredDosingIndicatorDisabled");

        public static ResourceKey RedExclamation = new ComponentResourceKey(typeof(ClientIcons), "RedExclamation");

        public static ResourceKey EditPatientOrUserInformation = new ComponentResourceKey(typeof(ClientIcons), "EditPatientOrUserInformation");

        public static ResourceKey RegisterCave = new ComponentResourceKey(typeof(ClientIcons), "RegisterCave");

        /// <summary>
        /// The Small prefix is part of each id. SmallClose and SmallError have no unprefixed
        /// counterparts in this class.
        /// </summary>
        public static ResourceKey SmallCheckMark = new ComponentResourceKey(typeof(ClientIcons), "SmallCheckMark");

        public static ResourceKey SmallClose = new ComponentResourceKey(typeof(ClientIcons), "SmallClose");

        public static ResourceKey SmallError = new ComponentResourceKey(typeof(ClientIcons), "SmallError");

        public static ResourceKey Increase = new ComponentResourceKey(typeof(ClientIcons), "Increase");

        public static ResourceKey Decrease = new ComponentResourceKey(typeof(ClientIcons), "Decrease");

        public static ResourceKey Left = new ComponentResourceKey(typeof(ClientIcons), "Left");

        public static ResourceKey Right = new ComponentResourceKey(typeof(ClientIcons), "Right");

        public static ResourceKey FirstPage = new ComponentResourceKey(typeof(ClientIcons), "FirstPage");

        public static ResourceKey LastPage = new ComponentResourceKey(typeof(ClientIcons), "LastPage");

        /// <summary>
        /// ValidationError, Valid, Updating and Invalid are four independent ids, and nothing in
        /// this class ties them into one set of states.
        /// </summary>
        public static ResourceKey ValidationError = new ComponentResourceKey(typeof(ClientIcons), "ValidationError");

        public static ResourceKey Valid = new ComponentResourceKey(typeof(ClientIcons), "Valid");

        public static ResourceKey Updating = new ComponentResourceKey(typeof(ClientIcons), "Updating");

        public static ResourceKey Invalid = new ComponentResourceKey(typeof(ClientIcons), "Invalid");

        /// <summary>
        /// The field names drop the underscore: Calendar1 looks up Calendar_1, and the same holds
        /// for 3, 6, 12 and 17 below.
        /// </summary>
        public static ResourceKey Calendar1 = new ComponentResourceKey(typeof(ClientIcons), "Calendar_1");

        public static ResourceKey Calendar3 = new ComponentResourceKey(typeof(ClientIcons), "Calendar_3");

        public static ResourceKey Calendar6 = new ComponentResourceKey(typeof(ClientIcons), "Calendar_6");

        public static ResourceKey Calendar12 = new ComponentResourceKey(typeof(ClientIcons), "Calendar_12");

        public static ResourceKey Calendar17 = new ComponentResourceKey(typeof(ClientIcons), "Calendar_17");

        public static ResourceKey SigningQueueHasDeliveryRequest = new ComponentResourceKey(typeof(ClientIcons), "SigningQueueHasDeliveryRequest");

        public static ResourceKey DraftPrescriptionOnQueue = new ComponentResourceKey(typeof(ClientIcons), "DraftPrescriptionOnQueue");

        public static ResourceKey Help = new ComponentResourceKey(typeof(ClientIcons), "Help");

        public static ResourceKey AddStopDateToDssn = new ComponentResourceKey(typeof(ClientIcons), "AddStopDateToDssn");

        /// <summary>
        /// The four Move ids are separate from Left, Right, Increase and Decrease above, so those
        /// keys may resolve to different resources.
        /// </summary>
        public static ResourceKey MoveUp = new ComponentResourceKey(typeof(ClientIcons), "MoveUp");

        public static ResourceKey MoveDown = new ComponentResourceKey(typeof(ClientIcons), "MoveDown");

        public static ResourceKey MoveLeft = new ComponentResourceKey(typeof(ClientIcons), "MoveLeft");

        public static ResourceKey MoveRight = new ComponentResourceKey(typeof(ClientIcons), "MoveRight");

        public static ResourceKey RemoveLine = new ComponentResourceKey(typeof(ClientIcons), "RemoveLine");

        /// <summary>
        /// NewProtocol, EditProtocol and DeleteProtocol are separate from AddToList, EditInList and
        /// DeleteFromList, and each needs its own entry.
        /// </summary>
        public static ResourceKey NewProtocol = new ComponentResourceKey(typeof(ClientIcons), "NewProtocol");

        public static ResourceKey EditProtocol = new ComponentResourceKey(typeof(ClientIcons), "EditProtocol");

        public static ResourceKey DeleteProtocol = new ComponentResourceKey(typeof(ClientIcons), "DeleteProtocol");

        public static ResourceKey Blooddrop = new ComponentResourceKey(typeof(ClientIcons), "Blooddrop");

        public static ResourceKey DeleteMedication = new ComponentResourceKey(typeof(ClientIcons), "DeleteMedication");

        public static ResourceKey UndeleteMedication = new ComponentResourceKey(typeof(ClientIcons), "UndeleteMedication");

        /// <summary>
        /// MultidoseNoMessage and MultidoseMessage are two ids. A missing entry under either one
        /// makes that lookup fail, because WPF does not substitute the other.
        /// </summary>
        public static ResourceKey MultidoseNoMessage = new ComponentResourceKey(typeof(ClientIcons), "MultidoseNoMessage");

        public static ResourceKey MultidoseMessage = new ComponentResourceKey(typeof(ClientIcons), "MultidoseMessage");

        public static ResourceKey SaveComment = new ComponentResourceKey(typeof(ClientIcons), "SaveComment");

        public static ResourceKey Menu = new ComponentResourceKey(typeof(ClientIcons), "Menu");

        /// <summary>
        /// A new icon needs both a field here and a matching dictionary entry built with
        /// typeof(ClientIcons) and the same id.
        /// </summary>
        public static ResourceKey LibComment = new ComponentResourceKey(typeof(ClientIcons), "LibComment");

        public static ResourceKey EditLibComment = new ComponentResourceKey(typeof(ClientIcons), "EditLibComment");

        public static ResourceKey DeleteLibComment = new ComponentResourceKey(typeof(ClientIcons), "DeleteLibComment");
    }
}
