using System;
using FM.Common.DataModel;
using FM.Common.DataModel.M241.V2009_02_20;
using FM.Common.DataModel.M242.V2008_09_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Resept
{
    /// <summary>
    /// Sends the patient's signed consent request (M241, consent to dispensing reports, M8) to the
    /// prescription exchange and keeps its answer (M242) on the patient: an answer that is not a
    /// rejection stores the consent value as the patient's M8 subscription, from now.
    /// </summary>
    public class ReseptSamtykkeFetcher : IReseptSamtykkeFetcher
    {
        private readonly IReseptformidlerWebService webService;
        private readonly IMsgHeadValidator validator;
        private readonly IPatientRepository patientRepository;
        private readonly IClock clock;

        public ReseptSamtykkeFetcher(IReseptformidlerWebService webService, IMsgHeadValidator validator, IPatientRepository patientRepository, IClock clock)
        {
            this.webService = webService;
            this.validator = validator;
            this.patientRepository = patientRepository;
            this.clock = clock;
        }

        /// <summary>
        /// The message is checked for type and signature before it is sent. Null when the exchange
        /// answers with an application receipt (an error) or with no consent answer, or when the
        /// request's patient is not known here.
        /// </summary>
        public PatientItem FetchReseptSamtykke(MsgHead request)
        {
            request.AssertSingleDocumentIsOfType<Samtykke>();
            validator.AssertSignature(request);

            var result = webService.ProcessM241(request);
            if (result == null || result.AppRec != null || result.MsgHead == null || !result.MsgHead.ExistsSingleDocumentOfType<SvarSamtykke>())
            {
                return null;
            }

            var patient = patientRepository.FindPatientFromIdent(request.MsgInfo.Patient.Ident);
            if (patient == null)
            {
                return null;
            }

            var answer = result.MsgHead.FindSingleDocument<SvarSamtykke>();
            patient.SvarSamtykke = answer;
            if (answer.Svar == null || answer.Svar.V != CodingSystems.SvarSamtykkeSvar.Rejected.V)
            {
                var consent = request.FindSingleDocument<Samtykke>();
                patient.IsSubscribingToReceiveM8 = consent.Samtykkeverdi != null && consent.Samtykkeverdi.V == CodingSystems.Boolean.True.V;
                patient.M8SubscriptionDate = clock.Now;
                patientRepository.Update(patient, false);
            }

            return patient;
        }
    }
}
