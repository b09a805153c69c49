/*
 * Handles client calls about a patient's reimbursement applications. It checks and stores signed
 * or draft application messages, records an H1 rate when asked, and reads application lists,
 * documents, messages and reimbursement codes back. Incoming XElement payloads are cast to MsgHead
 * before any check. Outgoing MsgHead values are returned as their Untyped XElement. The write
 * methods end by reading the patient's applications again, so the caller gets the list as it
 * stands after the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.M2.V2017_12_01;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Businesslogic;
using FM.Core.Businesslogic.Resept;
using FM.Common.ClientServerApi;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    public class WcfApplicationService : IWcfApplicationService
    {
        private readonly IRateRepository rateRepository;
        private readonly IPatientRepository patientRepository;
        private readonly ITibRunnerService tibRunnerService;
        private readonly IMsgHeadValidator validator;
        private readonly IHelfoApplicationRepository helfoAppRepo;
        private readonly IRefusjonRepository refRepository;
        private readonly IWcfUserService userService;
        private readonly IApplicationListItemLoader appLoader;
        private readonly IUserInformation userInformation;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        public WcfApplicationService(IRateRepository rateRepository, IPatientRepository patientRepository, ITibRunnerService tibRunnerService, IMsgHeadValidator validator, IHelfoApplicationRepository helfoAppRepo, IRefusjonRepository refRepository, IWcfUserService userService, IApplicationListItemLoader appLoader, IUserInformation userInformation, ICheckUserPrivilege checkUserPrivilege)
        {
            this.validator = validator;
            this.helfoAppRepo = helfoAppRepo;
            this.refRepository = refRepository;
            this.userService = userService;
            this.appLoader = appLoader;
            this.tibRunnerService = tibRunnerService;
            this.patientRepository = patientRepository;
            this.rateRepository = rateRepository;
            this.userInformation = userInformation;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        /// <summary>
        /// The checks run in a fixed order: message validity, exactly one SoknadHelfo document, a
        /// patient present, then the signature. If any assert fails, nothing is registered, rated
        /// or persisted. The application is registered with the draft flag false, and
        /// draftHelfoAppId is passed through to the repository.
        /// </summary>
        public IList<HelfoApplication> SendHelfoApplication(XElement m2, Guid patientId, bool useRateH1, IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds, Guid? draftHelfoAppId = null)
        {
            MsgHead msgHead = (MsgHead)m2;

            validator.AssertIsValid(msgHead);
            msgHead.AssertSingleDocumentIsOfType<SoknadHelfo>();
            msgHead.AssertPatientIsSpecified();
            validator.AssertSignature(msgHead);

            // The returned id is needed below to tie the persisted outgoing message to this
            // registered application.
            var helfoAppId = helfoAppRepo.RegisterApplication(patientId, msgHead, freeTextIds, preparationIds, false, draftHelfoAppId);

            if (useRateH1)
                rateRepository.RegisterRate(patientId, RateInfo.NewRateInfoH1());

            var bit = tibRunnerService.GetTibBit("ToOtherParty");
            // The signed message goes to the ToOtherParty bit together with the application id.
            // The bit works inside the current transaction scope, as its method name says,
            // alongside the registration above.
            bit.PersistOutgoingMessageUsingCurrentTxScope(msgHead.Untyped, helfoAppId);

            return GetHelfoApplications(patientId);
        }

        /// <summary>
        /// This path has no validator or signature check, because the message is unsigned. Only the
        /// document type and the patient are asserted. Unlike SendHelfoApplication, it passes no
        /// message to the ToOtherParty bit.
        /// </summary>
        public IList<HelfoApplication> RegisterDraftHelfoApplication(XElement unsignedM2, Guid patientId, bool useRateH1,
            IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds, Guid? draftHelfoAppId)
        {
            MsgHead msgHead = (MsgHead)unsignedM2;

            msgHead.AssertSingleDocumentIsOfType<SoknadHelfo>();
            msgHead.AssertPatientIsSpecified();

            // The draft flag comes from the user's privilege. If CanSendHelfoApplications returns
            // false, isDraf is true and the application is stored as a draft; a user with the
            // privilege registers a non-draft.
            var isDraf = !checkUserPrivilege.CanSendHelfoApplications(userInformation.User);

            helfoAppRepo.RegisterApplication(patientId, msgHead, freeTextIds, preparationIds, isDraf, draftHelfoAppId);

            if (useRateH1)
                rateRepository.RegisterRate(patientId, RateInfo.NewRateInfoH1());

            return this.GetHelfoApplications(patientId);
        }

        /// <summary>
        /// The result is read from the patient repository's HelfoApplication collection, not
        /// through appLoader as in the other methods.
        /// </summary>
        public IList<HelfoApplication> RegisterManualHelfoApplication(Guid patientId, HelfoApplication application)
        {
            helfoAppRepo.RegisterManualApplication(patientId, application);
            var patient = patientRepository.GetPatientById(patientId, false);
            return patient.HelfoApplication;
        }

        public IList<FM.Common.DataModel.ReimbursementCode> Get3aCodes()
        {
            var user = userService.GetCurrentUser();
            // When there is no current user, ICPC is used. For example, a null user gives useIcpc
            // true, so only codes with IsIcpc pass the filter below.
            var useIcpc = user == null || user.UseIcpc;

            List<Refusjonsgruppe> refusjonsgruppes = refRepository.GetActiveRefusjonsgruppeByGruppeNr("Individuell refusjon").ToList();
            // Only the first active group named "Individuell refusjon" supplies codes. If there is
            // no active group, an empty list is returned instead of null.
            if (refusjonsgruppes.Any())
            {
                return refusjonsgruppes[0]
                    .Refusjonskode
                    .Where(refusjonskode => (useIcpc && refusjonskode.IsIcpc) || (!useIcpc && refusjonskode.IsIcd10))
                    .Select(refusjonskode => new FM.Common.DataModel.ReimbursementCode
                    {
                        Refusjonskode = refusjonskode.Refusjonskode1,
                        Underterm = refusjonskode.Underterm
                    }).ToList();
            }

            return new List<FM.Common.DataModel.ReimbursementCode>();

        }

        public IList<ApplicationListItem> GetApplicationList(Guid patientId)
        {
            return appLoader.LoadApplicationsForPatient(patientId);
        }

        public ApplicationListItem GetApplicationListItem(Guid applicationId)
        {
            return appLoader.LoadHelfoApplication(applicationId);
        }

        /// <summary>
        /// Returns null when the loader finds no document. Otherwise the main document and each
        /// attached document are converted to untyped XElements, keeping their order.
        /// </summary>
        public Tuple<XElement, IList<XElement>> GetHelfoApplicationDocument(Guid helfoApplicationId, Guid helfoApplicationItemId)
        {
            var doc = appLoader.GetHelfoApplicationDocument(helfoApplicationId, helfoApplicationItemId);

            if (doc == null)
                return null;

            return new Tuple<XElement, IList<XElement>>(doc.Item1.Untyped, doc.Item2.Select(x => x.Untyped).ToList());
        }

        public Tuple<XElement, IList<XElement>> GetSlvApplicationDocument(Guid prescriptionId)
        {
            var doc = appLoader.GetSlvApplicationDocument(prescriptionId);

            if (doc == null)
                return null;

            return new Tuple<XElement, IList<XElement>>(doc.Item1.Untyped, doc.Item2.Select(x => x.Untyped).ToList());
        }

        /// <summary>
        /// Returns null when no message exists for the id.
        /// </summary>
        public XElement GetHelfoApplicationMessage(Guid helfoApplicationId)
        {
            MsgHead msgHead = appLoader.GetHelfoApplicationMessage(helfoApplicationId);

            if (msgHead == null)
                return null;

            return msgHead.Untyped;
        }

        /// <summary>
        /// Only the V part of the coded value is compared. The code list is rebuilt on every call
        /// through Get3aCodes, so the current user's ICPC or ICD-10 setting decides which codes
        /// count as valid.
        /// </summary>
        public bool Is3aReimbursementCodeValid(CodedValue reimbursementCode)
        {
            var reimbursementCodes = Get3aCodes();
            return reimbursementCodes.Where(code => code.Refusjonskode.V == reimbursementCode.V).Any();
        }

        public IList<HelfoApplication> GetHelfoApplications(Guid patientId)
        {
            return appLoader.GetHelfoApplicationsForPatient(patientId);
        }

        public void RejectDraftHelfoApplication(Guid helfoApplicationId)
        {
            // The current user's id is stored with the rejection.
            helfoAppRepo.RejectDraftHelfoApplication(helfoApplicationId, userInformation.UserId);
        }

    }
}
