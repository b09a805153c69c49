/*
 * Gathers the string keys for extension names in the SFM FHIR model into one static class of
 * compile-time constants. They are grouped by region: dispense info, prescriptions (resept) with
 * dosage and dispatch request, retrieved info, medication exchange, medication and magistrell
 * medication, then PLL message codes and intervention fields. The class has no state or behaviour;
 * it only gives each key one shared spelling. Because the members are const, each value is copied
 * into any assembly that uses it when that assembly is compiled, so a changed value reaches other
 * assemblies only after they are rebuilt.
 */
namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// Holds the different extension-names used in SFM.Fhir.Model
    /// </summary>
    public static class FhirExtensionNames
    {
        #region DispenceInfo

        /// <summary>
        /// Values in this region mix all-lowercase and camelCase keys, such as "concluded" beside
        /// "cancelationId". .NET string equality is ordinal and case-sensitive by default, so each
        /// key has to be used exactly as written.
        /// </summary>
        public const string DispenseInfoPrescriptionId = "prescriptionid";
        public const string DispenseInfoConcluded = "concluded";
        /// <summary>
        /// The constant is spelled Cancellation but its value is "cancelation", and the value is
        /// what appears as the key.
        /// </summary>
        public const string DispenseInfoCancellation = "cancelation";
        public const string DispenseInfoCancellationId ="cancelationId";
        public const string DispenseInfoRefParagraph = "refparagraph";
        public const string DispenseInfoRefCode = "refCode";
        public const string DispenseInfoBatchNumber = "batchnumber";
        public const string DispenseInfoSubstitutionReservationCustomer = "substitutionreservationcustomer";
        #endregion
        #region resept
        /// <summary>
        /// Many values in this region recur under other constant names elsewhere in the class. So a
        /// key string alone does not show which constant produced it; only its surrounding context
        /// can.
        /// </summary>
        public const string ReseptDate = "reseptDate";
        public const string ReseptExpirationDate = "expirationdate";
        public const string ReseptFestUpdate = "festUpdate";
        public const string ReseptConscription = "conscription";
        public const string ReseptHelfoApplication = "helfoapplication";
        public const string ReseptFreeCard = "freecard";
        public const string ReseptGuardianTransparencyReservation = "guardiantransparencyreservation";
        public const string ReseptOwnPractice = "ownpractice";
        public const string ReseptInDoctorsName = "indoctorsname";
        public const string ReseptReferenceNumber = "refnum";
        public const string ReseptSpeciality = "speciality";
        public const string ReseptEarliestDispense = "earliestdispence";
        public const string ReseptDischargedHospital = "dischargedhospital";
        public const string ReseptLockedResept = "lockedResept";
        public const string ReseptItemGroup = "itemgroup";
        public const string ReseptNumberOfPackages = "numberofpackages";
        public const string ReseptSlvApplication = "slvApplication";
        public const string ReseptReason = "reason";
        public const string ReseptManufacturer = "manufacturer";
        public const string ReseptDirectApplication = "directApplication";
        public const string ReseptCreateEResept = "createeresept";
        public const string ReseptRecallInfo = "recallinfo";
        public const string ReseptRecallId = "recallId";
        /// <summary>
        /// "text" is also the value of ReseptDoseText, PllInfoText, DispenseInfoText and
        /// DosageApplicationAreaText, so these five constants give the same key.
        /// </summary>
        public const string ReseptText = "text";
        public const string ReseptRecallCode = "recallcode";
        public const string ReseptDispenseSummary = "dispensesummary";
        /// <summary>
        /// This is the same value, "varenummer", as DeliverySummaryProductNumber.
        /// </summary>
        public const string ReseptProductNumber = "varenummer";
        public const string ReseptNameFormStrength = "nameformstrenght";
        public const string ReseptPackingSize = "packingsize";
        public const string ReseptNoPackingTotal = "noPackingTotal";
        public const string ReseptNoPackingLast = "noPackingLast";
        public const string ReseptLastDeliveryDate = "lastdeliverydate";
        /// <summary>
        /// "note" is shared with ReseptDispatchRequestNote and DiscontinueNote.
        /// </summary>
        public const string ReseptNote = "note";        
        public const string ReseptRfStatus = "rfstatus";
        /// <summary>
        /// "status" is also the value of RegInfoStatus. Only the constant name ties this one to
        /// ReseptRfStatus.
        /// </summary>
        public const string ReseptRfStatusStatus = "status";
        public const string ReseptNameDispenser = "nameDispenser";
        public const string ReseptSentSlvDate = "sentSLVDate";
        public const string ReseptStatusSlvApplication = "statusSlvApplication";
        public const string ReseptRecallStatus = "recallStatus";
        public const string ReseptRecallReason = "recallReason";
        public const string ReseptDssn = "dssn";
        /// <summary>
        /// "amount" is shared with DosageAmount and MedicationAmount.
        /// </summary>
        public const string ReseptAmount = "amount";
        public const string ReseptReit = "reit";
        public const string ReseptPloMedicationManagement = "plomedicationmanagement";
        public const string ReseptReimbursementCode = "reimbursementcode";
        public const string ReseptReimbursementParagraph = "reimbursmentparagraph";
        /// <summary>
        /// The dosing keys that follow, including the Dosage constants without the Resept prefix,
        /// sit in the resept region. Their values are short generic words, such as "time" and
        /// "interval", that carry no prefix of their own.
        /// </summary>
        public const string ReseptDosing = "ereseptdosing";
        public const string ReseptDosingStartTime = "starttime";
        public const string ReseptDosingEndTime = "endtime";
        public const string ReseptDosingRule = "dosingrule";
        public const string ReseptDoseBase = "dosebasedon";
        public const string ReseptDoseText = "text";
        public const string DosageAmount = "amount";
        public const string DosageInterval = "interval";
        public const string DosageInfusionSpeed = "infusionspeed";
        public const string DosageInfusionSpeedVolume = "volum";
        public const string DosageInfusionSpeedTimeUnit = "timeunit";
        public const string DosageRepeating = "repeatingdosage";
        public const string DosageTime= "time";
        public const string DosageTimeRange = "timerange";
        public const string DosageAccurate = "accurate";
        public const string DosageSequence = "dosingsequence";
        public const string DosageSequenceWeekDays = "weekdays";
        public const string DosageSequenceDaysOn = "dayson";
        public const string DosageSequenceDaysOff = "daysoff";
        /// <summary>
        /// The dispatch request sub-keys below reuse generic values: "note" matches ReseptNote and
        /// DiscontinueNote, and "address" and "organization" carry no dispatch prefix.
        /// </summary>
        public const string ReseptDispatchRequest = "dispatchrequest";
        public const string ReseptDispatchRequestCondition = "condition";
        /// <summary>
        /// The value is "metod", and that string, not the constant name, is the key.
        /// </summary>
        public const string ReseptDispatchRequestMethod = "metod";
        public const string ReseptDispatchRequestOrganization = "organization";
        public const string ReseptDispatchRequestContactPerson = "contactperson";
        public const string ReseptDispatchRequestNote = "note";
        public const string ReseptDispatchRequestOrganizationNr = "orgnum";
        public const string ReseptDispatchRequestOrganizationName = "orgname";
        public const string ReseptDispatchRequestOrganizationAddress = "address";

        #endregion

        #region retrive info extensions
        /// <summary>
        /// GenericSubstitution and GenericSubstitutionAccepted are separate keys even though one
        /// value begins with the other.
        /// </summary>
        public const string GenericSubstitution = "genericSubstitution";
        public const string GenericSubstitutionAccepted = "genericSubstitutionAccepted";
        public const string DeliveryInfo = "deliveryinformation";
        public const string DeliveryInfoFirstDoseDate = "datefirstdose";
        /// <summary>
        /// "dateLastdose" has an uppercase L while the first-dose key "datefirstdose" is all
        /// lowercase. With case-sensitive comparison, the spellings must match exactly.
        /// </summary>
        public const string DeliveryInfoLastDoseDate = "dateLastdose";
        public const string DeliveryInfoDoc = "deliverydoc";
        public const string DeliveryInfoPicture = "pictureref";
        public const string DeliveryInfoRePacking = "repacking";
        public const string DeliveryInfoRefM10 = "refM10";
        /// <summary>
        /// "prescriptionId" differs from DispenseInfoPrescriptionId ("prescriptionid") only in the
        /// case of one letter, so under ordinal comparison they are two different keys.
        /// </summary>
        public const string DeliveryInfoPrescriptionId = "prescriptionId";
        /// <summary>
        /// "productgroup" is also the value of DispenseInfoProductGroup.
        /// </summary>
        public const string BandaProductGroup = "productgroup";
        public const string BandaProductNumber = "productnumber";
        public const string PackageInfo = "packinginfo";
        public const string PackageInfoOrderDeadLine = "orderdeadline";
        public const string PackageInfoFirstDosingDate = "firstdosingdate";
        public const string PackageInfoLastDosingDate = "lastdosingdate";
        /// <summary>
        /// The RegInfo keys are generic words; "status" and "type" each recur under other constants
        /// in this class.
        /// </summary>
        public const string RegInfoTimeStamp = "timestamp";
        public const string RegInfoStatus = "status";
        /// <summary>
        /// "type" is shared with CommentType and ResponseType.
        /// </summary>
        public const string RegInfoType = "type";
        public const string RegInfoHelsePerson = "helseperson";
        public const string OrganizationSystemInfo = "systeminfo";
        public const string OrganizationSystemInfoCode = "systemcode";
        public const string OrganizationSystemInfoName = "systemname";
        public const string OrganizationSystemInfoVersion = "version";
        public const string OrganizationSystemInfoUpdateTime = "updatetime";
        public const string OrganizationSupplierInfo = "operationsuplierinfo";
        public const string OrganizationSupplierInfoEmail = "contactemail";
        public const string OrganizationSupplierInfoName = "contactname";
        public const string OrganizationSupplierInfoPhone = "contactphone";
        public const string OrganizationSupplierInfoVendor = "servicevendorname";
        public const string CommentType = "type";
        public const string Comment = "merknad";
        public const string CommentId ="Id";
        public const string CommentRegisteredBy = "registeredby";
        public const string CommentReceiver = "receiver";
        public const string Response = "response";
        public const string ResponseId = "Id";
        public const string ResponseResponder = "responder";
        public const string ResponseAnswer = "svar";
        public const string ResponseType = "type";
        /// <summary>
        /// The delivery summary keys are Norwegian words, unlike most keys. "varenummer" is the
        /// same value as ReseptProductNumber.
        /// </summary>
        public const string DeliverySummaryProductNumber = "varenummer";
        public const string DeliverySummaryProductName = "varenavn";
        public const string DeliverySummaryPackageString = "pakningsstr";
        public const string DeliverySummaryTotalAmount = "antallpkntotalt";
        public const string DeliverySummaryLastTotalAmount = "antallpknsiste";
        public const string DeliverySummaryLastDelivered = "sistutlevert";
        /// <summary>
        /// "reason" is also the value of ReseptReason, DiscontinueReason and InterventionReason.
        /// </summary>
        public const string GenericSubstitutionReason = "reason";
        public const string DiscontinueTime = "timedate";
        public const string DiscontinueReason = "reason";
        public const string DiscontinueNote = "note";
        public const string AdministrationBy = "admBy";
        public const string AdministrationOfMedication = "administrationofmedication";
        public const string AdministrationAdmByWhom = "admByWhom";
        public const string AdministrationAdmWay = "admWay";
        public const string AdministrationAdmBySchema = "admBySchema";
        public const string AdministrationAdmSchema = "admSchema";
        public const string DosageApplicationAreaText = "text";
        public const string DosageApplicationAreaCoded ="coded";
        #endregion

        #region Medication exchange
        /// <summary>
        /// "ReseptId" and "PLL" begin with capitals, unlike most keys in the class.
        /// </summary>
        public const string MedicationStatementReseptId = "ReseptId";
        public const string MedicationStatementPll = "PLL";
        public const string MedicationStatementTreatmentId = "treatmentId";
        public const string MetadataPllCreatePll = "createPLL";

        public const string RelatedParties = "relatedparties";

        public const string PllInfoText = "text";
        public const string PllInfoSubstitute = "substitute";
        public const string PrescriptionGroup = "prescriptiongroup";
        #endregion 
        /// <summary>
        /// MedicationId and SubstanceId both hold "identifier", and these constants sit outside any
        /// region.
        /// </summary>
        public const string MedicationId = "identifier";

        public const string SubstanceId = "identifier";
        public const string MedicationAmount = "amount";
        /// <summary>
        /// "FEST-Form" contains a hyphen and capitals, as do "FEST-Medication" and "ATC" in the
        /// medication region.
        /// </summary>
        public const string MedicationForm = "FEST-Form";
        public const string DispenseInfoProduct = "product";
        public const string DispenseInfoText = "text";
        public const string DispenseInfoProductGroup = "productgroup";
        public const string DispenseInfoPerformer = "performer";


        #region Medication extensions
        /// <summary>
        /// "code" is shared with InterventionCode.
        /// </summary>
        public const string MedicationCode = "code";
        public const string MedicationCodeFestMedication = "FEST-Medication";
        public const string MedicationCodeAtc = "ATC";
        public const string MedicationIngredient = "ingredient";
        public const string MedicationDetailsBlackTriangle = "blacktriangle";
        public const string MedicationDetailsMixingLiquid = "mixingliquid";
        public const string MedicationDetailsAdministrationWay = "administrationway";
        public const string MedicationDetailsMayCrush = "maycrush";
        public const string MedicationDetailsMayOpen = "mayopen";
        /// <summary>
        /// The value "devidable" is the key as written, whatever its spelling.
        /// </summary>
        public const string MedicationDetailsDevidable = "devidable";
        public const string MedicationDetailsTaste = "taste";
        public const string MedicationDetailsWarningTriangle = "warningtriangle";
        public const string MedicationDetailsVaccinationStandard = "vaccinationstandard";
        public const string MedicationDetailsProducer = "producer";
        /// <summary>
        /// "name" is also the value of MagistrellMedicationName.
        /// </summary>
        public const string MedicationDetailsName = "name";
        #endregion

        #region Magistrell medication extensions
        public const string MagistrellMedicationName = "name";
        public const string MagistrellMedicationRecipe = "recipe";
        #endregion


        /// <summary>
        /// Each code constant is followed by the display text paired with it, giving four
        /// code/display pairs: M25.1, M25.2, M25.3 and M15.
        /// </summary>
        public const string PllInfoCodeForM251 = "M25.1";
        public const string PllInfoDisplayForM251 = "PLL";
        public const string PllInfoCodeForM252 = "M25.2";
        /// <summary>
        /// The value contains the non-ASCII letter ø, so the source file's encoding must preserve
        /// it for the constant to keep its text.
        /// </summary>
        public const string PllInfoDisplayForM252 = "Multidose spørremelding fra apotek";
        public const string PllInfoCodeForM253 = "M25.3";
        public const string PllInfoDisplayForM253 = "Multidose utleveringsmelding";
        public const string PllInfoCodeForM15 = "M15";
        public const string PllInfoDisplayForM15 = "Svar fra SLV";

        /// <summary>
        /// The intervention keys reuse "reason" and "code", which also appear under other constant
        /// names in this class.
        /// </summary>
        public const string InterventionConfDoctor = "confDoctor";
        public const string InterventionReason = "reason";
        public const string InterventionConfCustomer = "confCustomer";
        public const string InterventionChangeType = "changeType";
        public const string InterventionCode = "code";
    }
}
