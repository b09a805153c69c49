using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.ReseptFormidler;

namespace FM.Core.AppServer
{
    /// <summary>
    /// The automatic lookup of a patient's medication in one call: the signed M95 and M911 to RF
    /// and the lookup in the core journal (KJ). Each source that fails leaves its error text and
    /// does not stop the others. The M95 answer is fetched with the M251/M252 parts the M911
    /// answer held. CombinedResponse is the reconciliation to open: the KJ lookup's when it ran,
    /// else the M911's.
    /// </summary>
    public class WcfCombinedQuerySender : IWcfCombineQueriesSender
    {
        private readonly IRfPrescriptionFetcher rfPrescriptionFetcher;

        private readonly IM911Sender m911Sender;

        private readonly IWcfKjernejournalSender kjernejournalSender;

        private readonly IUserInformation userInformation;

        public WcfCombinedQuerySender(IRfPrescriptionFetcher rfPrescriptionFetcher, IM911Sender m911Sender, IWcfKjernejournalSender kjernejournalSender, IUserInformation userInformation)
        {
            this.rfPrescriptionFetcher = rfPrescriptionFetcher;
            this.m911Sender = m911Sender;
            this.kjernejournalSender = kjernejournalSender;
            this.userInformation = userInformation;
        }

        public CombinedLookupResponse LookupPatientMedication(CombinedLookupOptions options)
        {
            var response = new CombinedLookupResponse();

            if (options.M95 != null)
            {
                try
                {
                    response.M95SessionId = this.rfPrescriptionFetcher.SendM95((MsgHead)options.M95, options.PatientId);
                }
                catch (Exception e)
                {
                    response.M95Error = e.Message;
                }
            }

            if (options.M911 != null)
            {
                try
                {
                    response.M911Response = this.m911Sender.SendM911((MsgHead)options.M911, options.PatientId, false, this.userInformation.User, true, options.IsAutomaticLookup);
                }
                catch (Exception e)
                {
                    response.M911Error = e.Message;
                }
            }

            if (response.M95SessionId.HasValue)
            {
                try
                {
                    response.M95Response = this.rfPrescriptionFetcher.GetPrescriptionsForPatient(
                        options.PatientId,
                        response.M95SessionId.Value,
                        response.M911Response?.IncludedM251 ?? false,
                        response.M911Response?.IncludedM252 ?? false,
                        null);
                }
                catch (Exception e)
                {
                    response.M95Error = e.Message;
                }
            }

            if (options.KjLookupOptions != null)
            {
                try
                {
                    response.KjResponse = this.kjernejournalSender.LookupKjPatientMedications(options.KjLookupOptions);
                }
                catch (Exception e)
                {
                    response.KjError = e.Message;
                }
            }

            response.CombinedResponse = response.KjResponse ?? response.M911Response;
            return response;
        }
    }
}
