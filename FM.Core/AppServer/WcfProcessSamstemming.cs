using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Repositories;
using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade for samstemming (reconciliation) after a lookup: the RF lookup (the M912 logged as the reply
    /// to the M911 and the M96 held for the M95 session), the prescriptions already fetched from outside, the
    /// cave-only reconciliation of the LIB view and the cave refresh of LIB pairs. The lookups run through
    /// IProcessSamstemming, which is taken from the service locator per call, so that the cave operations
    /// (over IPrepareSamstemmingList) work without it.
    /// </summary>
    public class WcfProcessSamstemming : IWcfProcessSamstemming
    {
        private readonly IPatientRepository patientRepository;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IMessageLogRepository messageLogRepository;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPrepareSamstemmingList prepareSamstemmingList;
        private readonly IUserInformation userInformation;
        private readonly IServiceLocator serviceLocator;

        public WcfProcessSamstemming(IPatientRepository patientRepository, IM25MessagesRepository m25MessagesRepository, IMessageLogRepository messageLogRepository,
            IVibItemRepository vibItemRepository, IPrepareSamstemmingList prepareSamstemmingList, IUserInformation userInformation, IServiceLocator serviceLocator)
        {
            this.patientRepository = patientRepository;
            this.m25MessagesRepository = m25MessagesRepository;
            this.messageLogRepository = messageLogRepository;
            this.vibItemRepository = vibItemRepository;
            this.prepareSamstemmingList = prepareSamstemmingList;
            this.userInformation = userInformation;
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// The M912 is null when no reply to the M911 is logged; the M95 part is null without a session id or
        /// when nothing is held for it.
        /// </summary>
        public LookupResponse Process(string m911MsgId, Guid? m95SessionId, Guid patientId, bool isRegisteringAsLibResponsible, bool isAutomaticLookup, IList<string> referenceNumbers)
        {
            var m912 = string.IsNullOrEmpty(m911MsgId) ? null : messageLogRepository.GetM912(m911MsgId);
            var m911Response = string.IsNullOrEmpty(m912) ? null : (MsgHead)XElement.Parse(m912);
            var m95Response = m95SessionId.HasValue ? messageLogRepository.GetM96(patientId, m95SessionId) : null;

            return serviceLocator.Get<IProcessSamstemming>().ProcessWithM912(m911Response, m95Response, patientId, isRegisteringAsLibResponsible,
                userInformation.User, m911MsgId, isAutomaticLookup, referenceNumbers);
        }

        /// <summary>
        /// The patient's stored external prescriptions against the latest PLL (M25.1 or M25.2).
        /// </summary>
        public LookupResponse ProcessFromExternalPrescriptions(Guid patientId, bool isAutomaticLookup, bool isRegisteringAsLibResponsible)
        {
            var patient = patientRepository.GetPatientById(patientId);
            var m25 = m25MessagesRepository.GetLatestM25MessageForPatient(patientId, false, false);
            var externalItems = vibItemRepository.LoadExternalPrescriptions(patientId, null).VibItems;

            return serviceLocator.Get<IProcessSamstemming>().ProcessWithExternalPrescriptions(m25, externalItems, patient, false, isAutomaticLookup, isRegisteringAsLibResponsible);
        }

        /// <summary>
        /// The local cave matched with the cave of the latest PLL; the client reads Samstemming.CaveItems.
        /// </summary>
        public LookupResponse ProcessCaveSamstemming(Guid patientId, bool isRegisteringAsLibResponsible, string mdHerId, string mdHprId)
        {
            var m25 = m25MessagesRepository.GetLatestM25MessageForPatient(patientId, false, false);

            return new LookupResponse
            {
                Patient = patientRepository.GetPatientById(patientId),
                Samstemming = prepareSamstemmingList.PrepareOnlyCaveList(patientId, m25, mdHerId, mdHprId),
                IsRegisteringAsMultidoseAnsvarlig = isRegisteringAsLibResponsible
            };
        }

        public IList<SamstemmingLibPair> RefreshCaveItemsForPairs(List<SamstemmingLibPair> libItems, Guid id)
        {
            return prepareSamstemmingList.RefreshCaveForLibPairs(libItems, id);
        }
    }
}
