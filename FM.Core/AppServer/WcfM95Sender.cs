/*
 * Relays the two steps of a prescription fetch to one fetcher. SendM95 sends the signed request
 * and returns the fetcher's Guid; GetPrescriptionsForPatient later asks for prescriptions by
 * patient and session id.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.ReseptFormidler;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over IRfPrescriptionFetcher: sends the client's signed M95 and hands back the
    /// prescriptions RF answered with.
    /// </summary>
    public class WcfM95Sender : IWcfM95Sender
    {
        private readonly IRfPrescriptionFetcher rfPrescriptionFetcher;

        public WcfM95Sender(IRfPrescriptionFetcher rfPrescriptionFetcher)
        {
            this.rfPrescriptionFetcher = rfPrescriptionFetcher;
        }

        public Guid SendM95(XElement signedM95MsgHead, Guid patientId)
        {
            // The signed XML is cast to MsgHead before it reaches the fetcher, and the returned
            // Guid is passed straight back.
            return this.rfPrescriptionFetcher.SendM95((MsgHead)signedM95MsgHead, patientId);
        }

        public RfResponse GetPrescriptionsForPatient(Guid patientId, Guid sessionId, bool includedM251, bool includedM252, IList<string> referenceNumbers)
        {
            // The M251 and M252 flags and the reference numbers go through as given; this class
            // does no filtering of its own.
            return this.rfPrescriptionFetcher.GetPrescriptionsForPatient(patientId, sessionId, includedM251, includedM252, referenceNumbers);
        }
    }
}
