/*
 * Builds M1 prescription messages (Resept wrapped in a MsgHead) from prescribable objects and
 * prescription data, from EPJ and multidose API requests, from stored deliveries, or by copying an
 * existing message. The public entry points pick a medication (ReseptDokLegemiddel) or a
 * commercial goods (ReseptDokHandelsvare) path, build the matching document, then pass it to
 * SetReseptData. SetReseptData fills the dates, expiry, reimbursement flags, comments and FEST
 * date shared by every path. The finished Resept is wrapped by the injected head generator. A
 * separate overload converts an existing Resept between the two supported M1 namespaces, depending
 * on the server's EReseptV25 setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter.V24ToV25;
using FM.Common.DataModel.DocumentConverter.V25ToV24;
using FM.Common.DataModel.Forskrivning;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Medication;
using FM.Core.Exceptions;
using FM.Core.Repositories;

using Patient = FM.Common.DataModel.MsgHead.V2006_05_24.Patient;
using Forskrivning = FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning;
using ILegemiddel = FM.Common.DataModel.ILegemiddel;
using XTypedElement = Xml.Schema.Linq.XTypedElement;

// ReSharper disable CheckNamespace
namespace FM.Core.Businesslogic.Resept
{
    using Resept = FM.Common.DataModel.M1.V2013_10_08.Resept;

    /// <summary>
    /// The resept generator.
    /// </summary>
    public class ReseptGenerator : IReseptGenerator
    {
        /// <summary>
        /// The head generator.
        /// </summary>
        private readonly IMsgHeadGenerator headGenerator;

        /// <summary>
        /// The clock.
        /// </summary>
        private readonly IClock clock;

        /// <summary>
        /// The fest repository.
        /// </summary>
        private readonly IFestRepository festRepository;

        /// <summary>
        /// The legemiddel mapper.
        /// </summary>
        private readonly ILegemiddelMapper legemiddelMapper;

        /// <summary>
        /// The medication information helper.
        /// </summary>
        private readonly IMedicationInformationHelper medicationInformationHelper;

        /// <summary>
        /// The medication service.
        /// </summary>
        private readonly IWcfMedicationService medicationService;

        /// <summary>
        /// The update legemiddel.
        /// </summary>
        private readonly IUpdateLegemiddel updateLegemiddel;

        /// <summary>
        /// Its EReseptV25 flag decides which M1 schema version NewResept(XTypedElement) returns.
        /// </summary>
        private readonly IServerConfiguration configuration;
        /// <summary>
        /// Asked whether an individual reimbursement application applies, but only when
        /// SetReseptData sees a qualifying reimbursement basis.
        /// </summary>
        private readonly ICheckForIndividuellRefusjon checkForIndividuellRefusjon;
        /// <summary>
        /// Supplies the producer name when the prescription refers to a free-text medication id.
        /// </summary>
        private readonly IFreeTextMedicationRepository freeTextMedicationRepository;
        /// <summary>
        /// Converts older-namespace M1 documents to the 2013-10-08 model when EReseptV25 is on.
        /// </summary>
        private readonly IM1V24ToV25DocumentConverter m1V24To25Converter;
        /// <summary>
        /// Converts 2013-10-08 M1 documents back to the older model when EReseptV25 is off.
        /// </summary>
        private readonly IM1V25ToV24DocumentConverter m1V25To24Converter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReseptGenerator"/> class.
        /// </summary>
        /// <param name="headGenerator">
        /// The head generator.
        /// </param>
        /// <param name="clock">
        /// The clock.
        /// </param>
        /// <param name="festRepository">
        /// The fest repository.
        /// </param>
        /// <param name="legemiddelMapper">
        /// The legemiddel mapper.
        /// </param>
        /// <param name="medicationService">
        /// The medication service.
        /// </param>
        /// <param name="medicationInformationHelper">
        /// The medication information helper.
        /// </param>
        /// <param name="updateLegemiddel">
        /// The update legemiddel.
        /// </param>
        public ReseptGenerator(
            IMsgHeadGenerator headGenerator,
            IClock clock,
            IFestRepository festRepository,
            ILegemiddelMapper legemiddelMapper,
            IWcfMedicationService medicationService,
            IMedicationInformationHelper medicationInformationHelper,
            IUpdateLegemiddel updateLegemiddel,
            IServerConfiguration configuration,
            IM1V24ToV25DocumentConverter m1V24To25Converter,
            IM1V25ToV24DocumentConverter m1V25To24Converter,
            ICheckForIndividuellRefusjon checkForIndividuellRefusjon,
            IFreeTextMedicationRepository freeTextMedicationRepository)
        {
            // Each dependency is stored as passed in; none is null-checked here, so a missing one
            // only fails when a method first uses it.
            this.headGenerator = headGenerator;
            this.legemiddelMapper = legemiddelMapper;
            this.clock = clock;
            this.festRepository = festRepository;
            this.medicationService = medicationService;
            this.medicationInformationHelper = medicationInformationHelper;
            this.updateLegemiddel = updateLegemiddel;
            this.configuration = configuration;
            this.checkForIndividuellRefusjon = checkForIndividuellRefusjon;
            this.freeTextMedicationRepository = freeTextMedicationRepository;
            this.m1V24To25Converter = m1V24To25Converter;
            this.m1V25To24Converter = m1V25To24Converter;
        }

        /// <summary>
        /// Generate a new resept.
        /// </summary>
        /// <param name="patient">
        /// The patient.
        /// </param>
        /// <param name="prescribableObject">
        /// The medication.
        /// </param>
        /// <param name="prescriptionData">
        /// The prescription data.
        /// </param>
        /// <returns>
        /// The <see cref="MsgHead"/>.
        /// </returns>
        public MsgHead NewResept(PatientItem patient, IPrescribableObject prescribableObject, BasePrescriptionData prescriptionData)
        {
            // Delegates with no delivery request info, so the resulting Resept leaves EkspAnm
            // unset.
            return NewResept(patient, prescribableObject, prescriptionData, null);
        }

        /// <summary>
        /// Generate a new resept.
        /// </summary>
        /// <param name="patient">
        /// The patient.
        /// </param>
        /// <param name="prescribableObject">
        /// The medication.
        /// </param>
        /// <param name="prescriptionData">
        /// The prescription data.
        /// </param>
        /// <param name="deliveryRequestInfo">
        /// Optional delivery info from doctor to pharmacist.
        /// </param>
        /// <returns>
        /// The <see cref="MsgHead"/>.
        /// </returns>
        public MsgHead NewResept(PatientItem patient, IPrescribableObject prescribableObject, BasePrescriptionData prescriptionData, EkspAnm deliveryRequestInfo)
        {
            // A missing prescriptionData becomes medication data with one package, so a
            // handelsvare passed with null data reaches the type check below and throws.
            if (prescriptionData == null)
            {
                prescriptionData = new MedicationPrescriptionData { NumberOfPackages = 1 };
            }

            // Mixtures (Legemiddelblanding) take the medication path too and are split off later
            // in NewLegemiddelForskrivning.
            if (prescribableObject is ILegemiddel || prescribableObject is Legemiddelblanding)
            {
                if (!(prescriptionData is MedicationPrescriptionData))
                {
                    throw new ArgumentFaultException($"prescriptionData is of the type [{prescriptionData.GetType()}], should be [PrescriptionData]");
                }

                // The document is built first, then NewReseptLegemiddel wraps it into a Resept and
                // a MsgHead; SetReseptData later overwrites the Merknad set here.
                var legemiddelDok = this.NewLegemiddelDok(prescribableObject, prescriptionData as MedicationPrescriptionData);
                return this.NewReseptLegemiddel(patient, legemiddelDok, prescriptionData as MedicationPrescriptionData, deliveryRequestInfo);
            }
            else if (prescribableObject is IPrescribableHandelsvare || (prescriptionData is HandelsvarePrescriptionData && (prescriptionData as HandelsvarePrescriptionData).IsHandelsvareGroupPrescription))
            {
                if (!(prescriptionData is HandelsvarePrescriptionData))
                {
                    throw new ArgumentFaultException($"prescriptionData is of the type [{prescriptionData.GetType()}], should be [HandelsvarePrescriptionData]");
                }

                var handelsvareDok = this.NewHandelsvareDok(prescribableObject as IPrescribableHandelsvare, prescriptionData as HandelsvarePrescriptionData);
                return this.NewReseptHandelsvare(patient, handelsvareDok, prescriptionData as HandelsvarePrescriptionData, deliveryRequestInfo);
            }
            else
            {
                // Reached for any other object type, and also when prescribableObject is null
                // without group-prescription data; in that case the GetType call itself throws
                // before the message is built.
                throw new ArgumentFaultException($"Prescribable object is not of supported class. Actual type is {prescribableObject.GetType()}");
            }
        }

        /// <summary>
        /// Both documents from the EPJ resept are passed on; SetReseptData attaches the medication
        /// document when present and otherwise the handelsvare one.
        /// </summary>
        public MsgHead NewReseptForEpjApiPrescriptions(EpjResept resept, PatientItem patient)
        {
            var m1 = new Resept();
            // Default medication data is used, so the expiry and comment fields depend only on
            // that object's default values and the medication service.
            this.SetReseptData(m1, resept.ReseptDokLegemiddel, resept.ReseptDokHandelsvare, new MedicationPrescriptionData(), resept.PrescriptionDate, patient.HelfoApplication, null);
            // A null ReseptId is replaced by a new sequential GUID, but an empty or whitespace id
            // is kept as is, unlike NewReseptForEpjApiReseptDokLegemiddel.
            return this.headGenerator.NewMsgHeadForEpjApiPrescriptions(patient.Patient, m1, resept.ReseptId ?? SequentialGuid.NewGuid().ToString());
 
        }
        /// <summary>
        /// Multidose prescriptions are always medication: no handelsvare document is passed, and
        /// the resept's own expiration date is used as the starting expiry.
        /// </summary>
        public MsgHead NewReseptForMultidoseApiPrescriptions(MultidoseResept resept, PatientItem patient)
        {
            var m1 = new Resept();
            // utlopsDato only replaces the default of 365 days; later steps in SetReseptData can
            // still overwrite Utloper from ValidDuration or the medication's default duration.
            this.SetReseptData(m1, resept.ReseptDokLegemiddel, null, new MedicationPrescriptionData(), resept.PrescriptionDate, patient.HelfoApplication, deliveryRequestInfo: null, utlopsDato: resept.ExpirationDate);
            // resept.Id is used directly as the message id, with no fallback when it is empty.
            return this.headGenerator.NewMsgHeadForEpjApiPrescriptions(patient.Patient, m1, resept.Id);
        }

        /// <summary>
        /// The caller supplies the medication data and the prescription date, so the expiry and
        /// reimbursement rules run on real values here.
        /// </summary>
        public MsgHead NewReseptForEpjApiReseptDokLegemiddel(ReseptDokLegemiddel reseptDok, MedicationPrescriptionData medicationdata, string reseptId, DateTime prescriptionDate, PatientItem patient)
        {
            var m1 = new Resept();
            this.SetReseptData(m1, reseptDok, null, medicationdata, prescriptionDate, patient.HelfoApplication, deliveryRequestInfo: null);
            // A null, empty or whitespace reseptId falls back to a new sequential GUID.
            return this.headGenerator.NewMsgHeadForEpjApiPrescriptions(patient.Patient, m1, string.IsNullOrWhiteSpace(reseptId) ? SequentialGuid.NewGuid().ToString() : reseptId);
        }

        /// <summary>
        /// Generate a new resept based on an existing.
        /// </summary>
        /// <param name="oldResept">
        /// The old resept.
        /// </param>
        /// <returns>
        /// The <see cref="XTypedElement"/>.
        /// </returns>
        public XTypedElement NewResept(XTypedElement oldResept)
        {
            // Returns null when oldResept is null; otherwise returns a typed Resept in the schema
            // version selected by configuration, or throws.
            XTypedElement newResept = null;
            XElement originalResept = null;
            if (oldResept != null)
            {
                // Descendants excludes the root, so when oldResept is itself a bare Resept the
                // list is empty and the root is used below; when it is a MsgHead, its single
                // Resept element is extracted.
                var resepts = oldResept.Untyped.Descendants().Where(x => x.Name.LocalName == typeof(Resept).Name).ToList();
                // Two or more Resept elements are rejected rather than picking one of them.
                if (resepts.Count() > 1)
                {
                    throw new Exception("MsgHead contains more than one Resept element.");
                }

                originalResept = resepts.FirstOrDefault() ?? oldResept.Untyped;
            }

            if (originalResept != null)
            {
                // The namespace comes from the element's qualified name, or from its default
                // namespace when the name has none.
                var reseptNamespace = !string.IsNullOrWhiteSpace(originalResept.Name.NamespaceName) ? originalResept.Name.NamespaceName : originalResept.GetDefaultNamespace().NamespaceName;
                // Old-namespace input is converted up only when EReseptV25 is on; otherwise the
                // typed old document is returned unchanged.
                if (reseptNamespace == "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")
                {
                    var res = (Common.DataModel.M1.DEPRECATED.V2010_05_01.Resept)originalResept;
                    newResept = configuration.EReseptV25
                        ? (XTypedElement)(Resept) m1V24To25Converter.ConvertDocument(res.Untyped)
                        : res;
                }

                // New-namespace input is cleaned of empty and non-M1 elements first, then
                // converted down when EReseptV25 is off.
                if (reseptNamespace == "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")
                {
                    var res = (FM.Common.DataModel.M1.V2013_10_08.Resept)originalResept;
                    res.RemoveEmptyElementsAndElementsNotUsedInM1();
                    newResept = configuration.EReseptV25
                        ? (XTypedElement)res
                        : (Common.DataModel.M1.DEPRECATED.V2010_05_01.Resept)m1V25To24Converter.ConvertDocument(res.Untyped);
                }

                // Only the two namespaces above are accepted; any other one throws with the
                // namespace in the message.
                if (newResept == null)
                {
                    throw new Exception($"MsgHead contains a Resept element in an unsupported namespace: {reseptNamespace}");
                }
            }

            return newResept;
        }

        /// <summary>
        /// Generate a new resept based on an existing and insert legemiddel if present.
        /// </summary>
        /// <param name="msgHead">
        ///     The msg head.
        /// </param>
        /// <param name="legemiddel">
        ///     The new medication.
        /// </param>
        /// <param name="festUpdateDate">The last date a new FEST update was applied to the database</param>
        /// <returns>
        ///     The <see cref="MsgHead" />.
        /// </returns>
        public MsgHead NewResept(MsgHead msgHead, ILegemiddel legemiddel, DateTime? festUpdateDate)
        {
            // The patient and the Resept are cloned so that changes made here never touch the
            // caller's msgHead.
            Patient patient = null;
            if (msgHead.MsgInfo.Patient != null)
            {
                patient = (Patient)((XTypedElement)msgHead.MsgInfo.Patient).Clone();
            }

            var m1 = (Resept)((XTypedElement)msgHead.FindSingleDocument<Resept>()).Clone();
            // Empty elements and elements not used in M1 are stripped before the copy is reused.
            m1?.RemoveEmptyElementsAndElementsNotUsedInM1();
            // Without a new legemiddel, the copy is sent as it is and OppdatertFest keeps its old
            // value even when festUpdateDate is given.
            if (legemiddel != null)
            {
                if (m1 == null || m1.ReseptDokLegemiddel == null)
                {
                    throw new ArgumentNullException(nameof(msgHead), "Must contain ReseptDokLegemiddel");
                }

                if (m1.ReseptDokLegemiddel.Forskrivning == null)
                {
                    throw new ArgumentNullException(nameof(msgHead), "Must contain ReseptDokLegemiddel.Forskrivning");
                }

                // The existing Forskrivning is rewritten to point at the new medication; its
                // dosing and other fields are handled inside UpdateLegemiddelInstance.
                m1.ReseptDokLegemiddel.Forskrivning = this.updateLegemiddel.UpdateLegemiddelInstance(m1.ReseptDokLegemiddel.Forskrivning, legemiddel, this.medicationService);
                if (festUpdateDate != null)
                {
                    m1.OppdatertFest = festUpdateDate.Value;
                }
            }

            // A new MsgHead is generated, so the copy gets fresh header data rather than the
            // original's header.
            return this.headGenerator.NewMsgHead(CodingSystems.MessageType.MessageTypeM1(), patient, m1, null);
        }

        /// <summary>
        /// Mutates an existing M1 in place. Unlike NewResept, a Legemiddelblanding is not accepted
        /// here and falls through to the unsupported-type error unless the data is a handelsvare
        /// group prescription.
        /// </summary>
        public void UpdateM1(Resept m1, IPrescribableObject prescribableObject, BasePrescriptionData prescriptionData, PatientItem patient)
        {

            ReseptDokLegemiddel legemiddelDok = null;
            ReseptDokHandelsvare handelsvareDok = null;

            if (prescribableObject is ILegemiddel)
            {
                if (!(prescriptionData is MedicationPrescriptionData))
                {
                    throw new ArgumentFaultException($"prescriptionData is of the type [{prescriptionData.GetType()}], should be [PrescriptionData]");
                }

                legemiddelDok = this.NewLegemiddelDok(prescribableObject as ILegemiddel, prescriptionData as MedicationPrescriptionData);
            }
            else if (
                prescribableObject is IPrescribableHandelsvare
                || (prescriptionData is HandelsvarePrescriptionData
                    && (prescriptionData as HandelsvarePrescriptionData).IsHandelsvareGroupPrescription))
            {
                if (!(prescriptionData is HandelsvarePrescriptionData))
                {
                    throw new ArgumentFaultException(
                        $"prescriptionData is of the type [{prescriptionData.GetType()}], should be [HandelsvarePrescriptionData]");
                }

                handelsvareDok = this.NewHandelsvareDok(prescribableObject as IPrescribableHandelsvare, prescriptionData as HandelsvarePrescriptionData);
            }
            else
            {
                throw new ArgumentFaultException($"Prescribable object is not of supported class. Actual type is {prescribableObject.GetType()}");
            }

            // The prescription date is reset to today. A null patient gives an empty HELFO list
            // rather than null. Fields that SetReseptData sets only conditionally keep their
            // previous values on this reused M1.
            this.SetReseptData(m1, legemiddelDok, handelsvareDok, prescriptionData, this.clock.Today, patient == null ? new List<HelfoApplication>() : patient.HelfoApplication, null);

        }

        /// <summary>
        /// Creates a new M1 from a stored delivery.
        /// </summary>
        /// <param name="delivery">
        /// The delivery.
        /// </param>
        /// <param name="deliveryDate">
        /// The delivery date.
        /// </param>
        /// <param name="useMsgIdFromDelivery">Indicates if message ID should be set to indicated reseptId in the delivery</param>
        /// <returns>
        /// The <see cref="MsgHead"/>.
        /// </returns>
        public MsgHead CreateReseptFromDelivery(Patient patient, Utlevering delivery, DateTime deliveryDate, bool useMsgIdFromDelivery)
        {
            // A missing delivery gives null instead of an exception.
            if (delivery == null)
            {
                return null;
            }

            var m1 = new Resept
            {
                Forskrivningsdato = deliveryDate,
            };
            // This path adds one calendar year, while SetReseptData adds 365 days; the two differ
            // by a day when the year contains 29 February.
            m1.Utloper = m1.Forskrivningsdato.AddYears(1);

            if (delivery.ReseptDokLegemiddel != null)
            {
                // FEST-refreshed medication info is preferred; when the helper returns null, a
                // clone of the delivery's document is used so the delivery is not modified.
                m1.ReseptDokLegemiddel = this.medicationInformationHelper.UpdateMedicationInformationWithFestData(delivery.ReseptDokLegemiddel) ?? (ReseptDokLegemiddel)((XTypedElement)delivery.ReseptDokLegemiddel).Clone();
            }
            else if (delivery.ReseptDokHandelsvare != null)
            {
                m1.ReseptDokHandelsvare = (ReseptDokHandelsvare)((XTypedElement)delivery.ReseptDokHandelsvare).Clone();
            }
            else
            {
                throw new ArgumentFaultException("Delivery does not contain ReseptDokLegemiddel or ReseptDokHandelsvare");
            }

            // OppdatertFest is set to the delivery date here, not to the repository's last FEST
            // fetch date used by SetReseptData.
            m1.OppdatertFest = deliveryDate;
            var head = this.headGenerator.NewMsgHead(CodingSystems.MessageType.MessageTypeM1(), patient, m1, null);
            // The generated message id is replaced by the delivery's ReseptId only when asked and
            // when that id is not blank.
            if (useMsgIdFromDelivery && !string.IsNullOrWhiteSpace(delivery.ReseptId))
            {
                head.MsgInfo.MsgId = delivery.ReseptId;
            }
            return head;
        }

        /// <summary>
        /// Wraps the given document directly, without cloning and without setting prescription or
        /// expiry dates.
        /// </summary>
        public MsgHead CreateM1FromReseptDokLegemiddel(Patient patient, ReseptDokLegemiddel reseptDok)
        {
            var m1 = new Resept
            {
                ReseptDokLegemiddel = reseptDok,
            };
            return this.headGenerator.NewMsgHead(CodingSystems.MessageType.MessageTypeM1(), patient, m1, null);
        }

        /// <summary>
        /// Generate a new resept.
        /// </summary>
        /// <param name="patient">
        /// The patient.
        /// </param>
        /// <param name="legemiddelDok">
        /// The reseptDokLegemiddel.
        /// </param>
        /// <param name="prescriptionData">prescription data</param>
        /// <param name="deliveryRequestInfo">includes info about patient and reason for expedition. Might also have a free text</param>
        /// <returns>
        /// The <see cref="MsgHead"/>.
        /// </returns>
        private MsgHead NewReseptLegemiddel(PatientItem patient, ReseptDokLegemiddel legemiddelDok, MedicationPrescriptionData prescriptionData, EkspAnm deliveryRequestInfo)
        {
            // A null patient leaves the message header without a patient.
            var headPatient = patient?.Patient;
            var reseptLegemiddel = this.MakeResept(legemiddelDok, null, prescriptionData, patient, deliveryRequestInfo);
            return 
                this.headGenerator.NewMsgHead(CodingSystems.MessageType.MessageTypeM1(), headPatient, reseptLegemiddel, null);
        }

        /// <summary>
        /// Generate a new resept.
        /// </summary>
        /// <param name="patient">
        /// The patient.
        /// </param>
        /// <param name="handelsvareDok">
        /// The reseptDokHandelsvare.
        /// </param>
        /// <param name="prescriptionData">prescription data</param>
        /// <param name="deliveryRequestInfo">includes info about patient and reason for expedition. Might also have a free text</param>
        /// <returns>
        /// The <see cref="MsgHead"/>.
        /// </returns>
        private MsgHead NewReseptHandelsvare(PatientItem patient, ReseptDokHandelsvare handelsvareDok, HandelsvarePrescriptionData prescriptionData, EkspAnm deliveryRequestInfo)
        {
            var headPatient = patient?.Patient;
            var reseptHandelsvare = this.MakeResept(null, handelsvareDok, prescriptionData, patient, deliveryRequestInfo);
            return this.headGenerator.NewMsgHead(CodingSystems.MessageType.MessageTypeM1(), headPatient, reseptHandelsvare, null);
        }

        /// <summary>
        /// Shared by both NewResept paths: today's date is the prescription date, and a null
        /// patient gives null HELFO applications.
        /// </summary>
        private Resept MakeResept(
            ReseptDokLegemiddel legemiddelDok,
            ReseptDokHandelsvare handelsvareDok,
            BasePrescriptionData prescriptionData,
            PatientItem patient,
            EkspAnm deliveryRequestInfo)
        {
            var resept = new Resept();
            var helfoApplications = patient?.HelfoApplication;
            this.SetReseptData(resept, legemiddelDok, handelsvareDok, prescriptionData, this.clock.Today, helfoApplications, deliveryRequestInfo);
            return resept;
        }

        /// <summary>
        /// Fills a Resept that is either new or reused. Steps run in order, and later ones can
        /// overwrite earlier ones, notably Utloper and the document's Merknad.
        /// </summary>
        private void SetReseptData(Resept resept, ReseptDokLegemiddel legemiddelDok, ReseptDokHandelsvare handelsvareDok, BasePrescriptionData prescriptionData, DateTime forskrivningsDato, IList<HelfoApplication> helfoApplications, EkspAnm deliveryRequestInfo, DateTime? utlopsDato = null)
        {
            resept.Forskrivningsdato = forskrivningsDato;

            // Default expiry is utlopsDato when given, otherwise 365 days after the prescription
            // date.
            resept.Utloper = utlopsDato ?? resept.Forskrivningsdato.AddDays(365);

            // The individual reimbursement check runs for ReimbursementBasis3, or for any basis
            // whose value starts with the same first character as ReimbursementBasis6, not only
            // that exact code. When it does not run, SoktIndividRefusjon keeps any earlier value.
            if (prescriptionData.Refusionshjemmel != null
                && (prescriptionData.Refusionshjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3
                    || (!string.IsNullOrWhiteSpace(prescriptionData.Refusionshjemmel.V) && prescriptionData.Refusionshjemmel.V[0] == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis6.V[0])))
            {
                var freeTextId = prescriptionData.PrescriptionProperties?.FreeTextMedicationId;
                var preparationId = prescriptionData.PrescriptionProperties?.PreparationId;
                resept.SoktIndividRefusjon = this.checkForIndividuellRefusjon.IsSoktIndividRefusjon(
                    legemiddelDok,
                    handelsvareDok,
                    prescriptionData.Refusionshjemmel,
                    freeTextId, 
                    preparationId, 
                    helfoApplications);
            }

            // A false reservation is written as null rather than false, which leaves the element
            // out of the document.
            if (prescriptionData is MedicationPrescriptionData
                && (prescriptionData as MedicationPrescriptionData).GuardianAccessReservation)
            {
                resept.Vergeinnsynsreservasjon = (prescriptionData as MedicationPrescriptionData).GuardianAccessReservation;
            }
            else
            {
                resept.Vergeinnsynsreservasjon = null;
            }

            // Same pattern as above: only true is written, false becomes null.
            if (prescriptionData.PrescribeInNameOfDoctor)
            {
                resept.RekvLegensNavn = prescriptionData.PrescribeInNameOfDoctor;
            }
            else
            {
                resept.RekvLegensNavn = null;
            }

            // RefNr is overwritten on every call, including when an existing M1 is updated.
            resept.RefNr = string.Empty;
            // Only one document is assigned; the other property is not cleared and keeps whatever
            // value the Resept already had.
            if (legemiddelDok != null)
            {
                resept.ReseptDokLegemiddel = legemiddelDok;
                // If the Resept exposes a Legemiddel once the document is attached, the
                // Forskrivning is refreshed from it through the medication service.
                if (resept.Legemiddel != null)
                {
                    resept.ReseptDokLegemiddel.Forskrivning = this.updateLegemiddel.UpdateLegemiddelInstance(resept.ReseptDokLegemiddel.Forskrivning, resept.Legemiddel, this.medicationService);
                }
            }
            else
            {
                resept.ReseptDokHandelsvare = handelsvareDok;
            }

            // An explicit ValidDuration wins. For example, 90 days sets Utloper to 90 days after
            // Forskrivningsdato, replacing both the 365-day default and utlopsDato.
            if (prescriptionData.ValidDuration != TimeSpan.Zero)
            {
                resept.Utloper = resept.Forskrivningsdato.Add(prescriptionData.ValidDuration);
            }
            else if (resept.Legemiddel != null)
            {
                // Without an explicit duration, the medication service's default for this
                // medication and the patient's gender is used; with no gender, the earlier expiry
                // stays.
                if (prescriptionData.PatientGender != null)
                {
                    resept.Utloper = resept.Forskrivningsdato.Add(this.medicationService.GetDefaultValidDurationForPrescription(resept.Legemiddel.UnTyped, prescriptionData.PatientGender.Value));
                }
            }

            // A health person takes priority over an organisation. When neither is given, an
            // existing Instituert is left untouched.
            if (prescriptionData.InstituertHelseperson != null)
            {
                resept.Instituert = new Instituert { Helseperson = (Helseperson)prescriptionData.InstituertHelseperson };
            }
            else if (prescriptionData.InstituertOrganisasjon != null)
            {
                resept.Instituert = new Instituert { Organisasjon = (Organisasjon)prescriptionData.InstituertOrganisasjon };
            }

            // Ensure that "Utlending" is not included
            resept.Utlending = null;

            // OppdatertFest is only written when the repository has a last fetch date, so a null
            // date keeps the previous value.
            var date = this.festRepository.GetLastHentetDato();
            if (date != null)
            {
                resept.OppdatertFest = date.Value;
            }

            // This replaces the Merknad set by NewLegemiddelDok or NewHandelsvareDokBase with the
            // note plus an optional discharge-date prefix.
            var commentWithDischargeDate = GetFormattedDischargeDateAndCurrentComment(prescriptionData.DischargeDate, prescriptionData.Note);
            if (resept.ReseptDokLegemiddel != null)
            {
                // If resept is for medication, ReseptDokHandelsvare is null, so we set message to ReseptDokLegemiddel.Merknad
                resept.ReseptDokLegemiddel.Merknad = commentWithDischargeDate;
            }
            else if (resept.ReseptDokHandelsvare != null)
            {
                // If resept is for handelsvare, ReseptDokLegemiddel is null, so we set comment to ReseptDokHandelsvare.Merknad
                resept.ReseptDokHandelsvare.Merknad = commentWithDischargeDate;
            }

            // Copied unconditionally, so a null FirstDeliveryDate clears any earlier value.
            resept.TidligsteUtlevering = prescriptionData.FirstDeliveryDate;

            // Only ever set to true here; a missing discharge date does not reset a true value on
            // a reused Resept.
            if (prescriptionData.DischargeDate.HasValue)
            {
                resept.UtskrevetSykehus = true;
            }

            // A null deliveryRequestInfo keeps any existing EkspAnm.
            if (deliveryRequestInfo != null)
            {
                resept.EkspAnm = deliveryRequestInfo;
            }

            // Null when there are no prescription properties.
            resept.LastResept = prescriptionData.PrescriptionProperties?.IsLocked;
        }

        /// <summary>
        /// Returns the comment unchanged when there is no discharge date. Otherwise it returns
        /// "Utskrivningsdato: " with the date as two-digit day, two-digit month and four-digit year
        /// separated by dots, a newline, then the comment. A null comment leaves only the prefix
        /// and the newline.
        /// </summary>
        private static string GetFormattedDischargeDateAndCurrentComment(DateTime? dischargeDate, string comment)
        {
            if (!dischargeDate.HasValue)
            {
                return comment;
            }

            var formattedDate = $"Utskrivningsdato: {dischargeDate.Value:dd.MM.yyyy}";
            return $"{formattedDate}\n{comment}";
        }

        /// <summary>
        /// Builds the medication document. Antall and Mengde are then adjusted from the amount
        /// fields.
        /// </summary>
        private ReseptDokLegemiddel NewLegemiddelDok(IPrescribableObject prescribableObject, MedicationPrescriptionData prescriptionData)
        {
            var reseptDokLegemiddel = new ReseptDokLegemiddel
            {
                Varegruppekode = CodingSystems.Varegruppe.Medication,
                Antall = prescriptionData.NumberOfPackages == null ? null : (decimal?)Convert.ToDecimal(prescriptionData.NumberOfPackages.Value),
                Merknad = prescriptionData.Note,
                RefHjemmel = prescriptionData.Refusionshjemmel,
                RefKode = prescriptionData.Refusionshjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept && prescriptionData.Refusionskode.S == "2.16.578.1.12.4.1.1.7170" ? null : prescriptionData.Refusionskode,
                Reiterasjon = prescriptionData.AllowedReUseCount,
                BytteresRekvirent = prescriptionData.GenericSubstitutionNotAllowed ? CodingSystems.Boolean.True : null,
                Mengde = null,
                LegemiddelUtenMt = string.IsNullOrWhiteSpace(prescriptionData.ReasonForDrugAuthorizationRequest)
                                ? null : new LegemiddelUtenMt
                                            {
                                                Begrunnelse = prescriptionData.ReasonForDrugAuthorizationRequest,
                                                Produsent = prescribableObject is Legemiddelblanding
                                                            ? string.Empty : this.GetProductProducerInfo(prescribableObject, prescriptionData),
                                                DirektesoknadSlv = prescriptionData.SendApplicationDirectlyToSlv
                                            },
                Forskrivning = this.NewLegemiddelForskrivning(prescribableObject, prescriptionData)
            };

            // Prescribing by amount clears Antall even for registration-only prescriptions, which
            // get no Mengde either.
            if (prescriptionData.PrescribeAmount != null)
            {
                if (prescriptionData.PrescriptionType != CodingSystems.PrescriptionType.RegistrationOnly)
                {
                    // A new PQ is created from the unit and value rather than reusing the input
                    // object.
                    reseptDokLegemiddel.Mengde = new PQ
                                                      {
                                                          U = ((PQ)prescriptionData.PrescribeAmount).U, 
                                                          V = ((PQ)prescriptionData.PrescribeAmount).V
                                                      };
                }

                reseptDokLegemiddel.Antall = null;
            }

            // AmountInPackages overrides any Mengde taken from PrescribeAmount but does not clear
            // Antall. For example, 2 packages with an amount of 100 gives Antall 2 and Mengde 100.
            if (prescriptionData.AmountInPackages != null && prescriptionData.PrescriptionType != CodingSystems.PrescriptionType.RegistrationOnly)
            {
                reseptDokLegemiddel.Mengde = new PQ
                {
                    U = ((PQ)prescriptionData.AmountInPackages).U,
                    V = ((PQ)prescriptionData.AmountInPackages).V
                };
            }

            return reseptDokLegemiddel;
        }

        /// <summary>
        /// Mixtures get their own instance. Branded, package and substance medications each start
        /// from the common base and are then completed by updateLegemiddel.
        /// </summary>
        private Forskrivning NewLegemiddelForskrivning(IPrescribableObject prescribableObject, MedicationPrescriptionData prescriptionData)
        {
            Forskrivning forskrivning;
            if (prescribableObject is Legemiddelblanding)
            {
                forskrivning = this.NewLegemiddelblandingForskrivning(prescribableObject as Legemiddelblanding, prescriptionData);
            }
            else
            {
                // A direct cast: callers guarantee the object is an ILegemiddel at this point,
                // because NewResept and UpdateM1 only route ILegemiddel or Legemiddelblanding
                // here.
                var iLegemiddel = (ILegemiddel)prescribableObject;

                if (iLegemiddel is LegemiddelMerkevare)
                {
                    forskrivning = this.NewLegemiddelMerkevareForskrivning(iLegemiddel as LegemiddelMerkevare, prescriptionData);
                }
                else if (iLegemiddel is Legemiddelpakning)
                {
                    forskrivning = this.NewLegemiddelPakningForskrivning(iLegemiddel as Legemiddelpakning, prescriptionData);
                }
                else if (iLegemiddel is LegemiddelVirkestoff)
                {
                    forskrivning = this.NewLegemiddelVirkestoffForskrivning(iLegemiddel as LegemiddelVirkestoff, prescriptionData);
                }
                else
                {
                    throw new ArgumentFaultException($"Prescribable medication is not of supported class. Actual type is {iLegemiddel.GetType()}");
                }
            }

            return forskrivning;
        }

        private Forskrivning NewLegemiddelblandingForskrivning(Legemiddelblanding legemiddelblanding, MedicationPrescriptionData prescriptionData)
        {
            var forskrivning = NewLegemiddelForskrivningBase(prescriptionData);
            // The mixture is attached through GetInstanceForResept rather than through
            // updateLegemiddel.
            forskrivning.Legemiddelblanding = legemiddelblanding.GetInstanceForResept();

            return forskrivning;
        }

        private Forskrivning NewLegemiddelMerkevareForskrivning(LegemiddelMerkevare merkevare, MedicationPrescriptionData prescriptionData)
        {
            var forskrivning = NewLegemiddelForskrivningBase(prescriptionData);

            return this.updateLegemiddel.UpdateLegemiddelInstance(forskrivning, merkevare, this.medicationService);
        }

        private Forskrivning NewLegemiddelPakningForskrivning(Legemiddelpakning pakning, MedicationPrescriptionData prescriptionData)
        {
            var forskrivning = NewLegemiddelForskrivningBase(prescriptionData);

            return this.updateLegemiddel.UpdateLegemiddelInstance(forskrivning, pakning, this.medicationService);
        }

        private Forskrivning NewLegemiddelVirkestoffForskrivning(LegemiddelVirkestoff virkestoff, MedicationPrescriptionData prescriptionData)
        {
            var forskrivning = NewLegemiddelForskrivningBase(prescriptionData);

            return this.updateLegemiddel.UpdateLegemiddelInstance(forskrivning, virkestoff, this.medicationService);
        }

        /// <summary>
        /// Fields shared by all medication kinds. PrescriptionProperties must be non-null here
        /// because it is dereferenced without a check.
        /// </summary>
        private static Forskrivning NewLegemiddelForskrivningBase(MedicationPrescriptionData prescriptionData)
        {
            var forskrivning = new Forskrivning
                                   {
                                       Bruksomrade = !string.IsNullOrWhiteSpace(prescriptionData.Application) ? prescriptionData.Application.ToUpper() : null,
                                       DosVeiledEnkel = prescriptionData.SimpleDose,
                                       IngenKombinasjon = prescriptionData.AdvancedStructuredDosing?.NotToBeCombinedWithOtherMedications,
                                       Bruk = prescriptionData.Use,
                                       Kortdose = prescriptionData.PrescriptionProperties.IsKortdoseFromFest ? prescriptionData.PrescriptionProperties.ShortDosing : null,
                                       Dosering = prescriptionData.AdvancedStructuredDosing == null ? null : prescriptionData.AdvancedStructuredDosing.Doserings
                                   };

            return forskrivning;
        }

        /// <summary>
        /// A free-text medication id wins over the object type. Branded and package medications
        /// look up a single producer, and everything else ends with the unknown-producer constant.
        /// </summary>
        internal string GetProductProducerInfo(IPrescribableObject medication, MedicationPrescriptionData prescriptionData)
        {
            string producer = string.Empty;

            if (prescriptionData != null && prescriptionData.PrescriptionProperties != null && prescriptionData.PrescriptionProperties.FreeTextMedicationId.HasValue)
            {
                producer = this.freeTextMedicationRepository.LoadFreeTextMedication(
                    prescriptionData.PrescriptionProperties.FreeTextMedicationId.Value)
                    .Producer;
            }
            else if (medication is LegemiddelMerkevare)
            {
                var merkevare = medication as LegemiddelMerkevare;

                producer = this.GetProductProducerInfo(new List<LegemiddelMerkevare> { merkevare });
            }
            else if (medication is Legemiddelpakning)
            {
                var pakning = medication as Legemiddelpakning;
                // A package can map to several branded products; their producers are combined by
                // the overload below.
                var merkevers = this.legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(pakning, false)
                    .Select(legemiddelMerkevare => legemiddelMerkevare.LegemiddelMerkevare).ToList();

                producer = this.GetProductProducerInfo(merkevers);
            }

            //// The else clause should only happen for
            //// - LegemiddelVirkestoff
            //// - Legemiddelblanding
            //// - Resources (wihtout FreeText!)
            //// - Magistral
            //// For these cases produsent cannot be identified and should be sent as unknown

            if (!string.IsNullOrWhiteSpace(producer))
            {
                return producer;
            }

            return StringConstants.ProducerUnkown;
        }

        /// <summary>
        /// Returns a producer only when exactly one distinct non-null name remains. For example,
        /// two products from the same producer give that name, while products from two producers
        /// give an empty string.
        /// </summary>
        private string GetProductProducerInfo(IEnumerable<LegemiddelMerkevare> merkevares)
        {
            var producer = string.Empty;
            var producerNames = merkevares
                .Where(merkevare => merkevare.ProduktInfo != null && merkevare.ProduktInfo.Produsent != null)
                .Select(merkevare => merkevare.ProduktInfo.Produsent).Distinct().ToList();
            if (producerNames.Count() == 1)
            {
                producer = producerNames.First();
            }

            return producer;
        }

        /// <summary>
        /// A null product means a group prescription with no specific item; any other unknown type
        /// throws.
        /// </summary>
        private ReseptDokHandelsvare NewHandelsvareDok(IPrescribableHandelsvare product, HandelsvarePrescriptionData prescriptionData)
        {
            ReseptDokHandelsvare handelsvareDok;
            if (product is Brystprotese)
            {
                handelsvareDok = this.NewHandelsvareBrystprotese(product as Brystprotese, prescriptionData);
            }
            else if (product is Naringsmiddel)
            {
                handelsvareDok = this.NewHandelsvareNaringsmiddel(product as Naringsmiddel, prescriptionData);
            }
            else if (product is MedForbMatr)
            {
                handelsvareDok = this.NewHandelsvareMedForbMatr(product as MedForbMatr, prescriptionData);
            }
            else if (product == null)
            {
                handelsvareDok = this.NewHandelsvareGroup(prescriptionData);
            }
            else
            {
                throw new ArgumentFaultException($"Prescribable handelsvare is not of supported class. Actual type is {product.GetType()}");
            }

            return handelsvareDok;
        }

        private ReseptDokHandelsvare NewHandelsvareBrystprotese(Brystprotese brystprotese, HandelsvarePrescriptionData prescriptionData)
        {
            var handelsvareDok = this.NewHandelsvareDokBase(prescriptionData);
            // Each product type is attached as a stripped clone, so the caller's product object is
            // not placed in the document.
            handelsvareDok.Brystprotese = brystprotese.GetStrippedClone();

            return handelsvareDok;
        }

        private ReseptDokHandelsvare NewHandelsvareNaringsmiddel(Naringsmiddel naringsmiddel, HandelsvarePrescriptionData prescriptionData)
        {
            var handelsvareDok = this.NewHandelsvareDokBase(prescriptionData);
            handelsvareDok.Naringsmiddel = naringsmiddel.GetStrippedClone();

            return handelsvareDok;
        }

        private ReseptDokHandelsvare NewHandelsvareMedForbMatr(MedForbMatr medForbMatr, HandelsvarePrescriptionData prescriptionData)
        {
            var handelsvareDok = this.NewHandelsvareDokBase(prescriptionData);
            handelsvareDok.MedForbMatr = medForbMatr.GetStrippedClone();

            return handelsvareDok;
        }

        /// <summary>
        /// A group prescription uses only the base fields, with no product element.
        /// </summary>
        private ReseptDokHandelsvare NewHandelsvareGroup(HandelsvarePrescriptionData prescriptionData)
        {
            return this.NewHandelsvareDokBase(prescriptionData);
        }

        /// <summary>
        /// Shared handelsvare fields. Merknad here is later replaced by SetReseptData.
        /// </summary>
        private ReseptDokHandelsvare NewHandelsvareDokBase(HandelsvarePrescriptionData prescriptionData)
        {
            var handelsvareDokBase = new ReseptDokHandelsvare
            {
                Varegruppekode = CodingSystems.Varegruppe.Other,
                Antall = prescriptionData.NumberOfPackages == null || prescriptionData.NumberOfPackages <= 0
                          ? (decimal?)null
                          : Convert.ToDecimal(prescriptionData.NumberOfPackages.Value),
                Merknad = prescriptionData.Note,
                RefHjemmel = prescriptionData.Refusionshjemmel,
                Bruksveiledning = !string.IsNullOrWhiteSpace(prescriptionData.HandelsvareBruksveiledning)
                                    ? prescriptionData.HandelsvareBruksveiledning
                                    : StringConstants.DefaultBruksveiledning,
                ProdGruppe = prescriptionData.HandelsvareProductGroup
            };

            return handelsvareDokBase;
        }
    }
}
