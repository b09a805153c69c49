using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model
{
    /// <summary>
    /// Client-side contract for messages exchanged with RF. Most calls return the reply directly;
    /// only SendPatientPermissionRegistration hands its result to a callback.
    /// </summary>
    public interface IRfService
    {
        /// <summary>
        /// Query by RF for a received message by all patients not having FNR
        /// </summary>
        /// <param name="signedM95Message">
        /// <M95 V="2008_04_01">
        ///      <M35W V="2008_04_01">
        ///           <Mottakerkontor V="1">1234567</Mottakerkontor>
        ///      </M35W>
        ///      <FNRListe>
        ///           <FNR V="1">12345678901</FNR>
        ///           <FNR V="1">10987654321</FNR>
        ///      </FNRListe>
        /// </M95>
        /// </param>
        RfResponse QueryWithoutFnr(MsgHead signedM95Message, Guid patientId, Guid sessionId);

        /// <summary>
        /// The outcome arrives through the callback as an IResult wrapping the PatientItem rather
        /// than as a return value, so callers must handle it there.
        /// </summary>
        void SendPatientPermissionRegistration(MsgHead message, Action<Framework.IResult<PatientItem>> callback);

        /// <summary>
        /// M8 is sent directly over web client, so that the message from RF service can be received.
        /// </summary>
        PatientItem SendRegistrationForM8(MsgHead m241SignedMessage);

        /// <summary>
        /// Multidose registration/deregistration
        /// </summary>
        M271Response SendMultidoseRegistration(MsgHead message, bool deregister, Guid patientId);


        /// <summary>
        /// The patientId travels next to the already signed message, so the signed content itself
        /// does not need to carry the client's patient key.
        /// </summary>
        M251Response SendM251(MsgHead signedM251Message, Guid patientId);
    }
}
