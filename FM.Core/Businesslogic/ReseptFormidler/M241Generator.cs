/*
 * Builds an M241 consent message for a patient. It works out how long the consent lasts from the
 * patient's birth date and the injected clock, then wraps the consent in Samtykke content. That
 * content is passed to the message head generator, which returns a head addressed to Rf.
 */
using System;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Core.Businesslogic.Resept;
using FM.Common.DataModel.M241.V2009_02_20;

namespace FM.Core.Businesslogic.ReseptFormidler
{

    public class M241Generator : IM241Generator
    {
        private readonly IMsgHeadGenerator generator;
        /// <summary>
        /// Gives the current year that the expiry year is checked against in RequestM241.
        /// </summary>
        private readonly IClock clock;

        const int PatientAgeWhenApprovalExpires = 110;

        public M241Generator(IMsgHeadGenerator generator, IClock clock)
        {
            this.generator = generator;
            this.clock = clock;
        }

        public MsgHead RequestM241(PatientItem patient, bool isApproval, CodedString consentByType, Organisation organisationResponsible)
        {
            // Consent lasts until the patient turns 110. With no birth date, or when that year is
            // already reached, DateTime.MaxValue is used. For example, born 1950 gives an expiry
            // in 2060.
            var expirationDate = patient.Patient.DateOfBirthExtended == null || patient.Patient.DateOfBirthExtended.Value.AddYears(PatientAgeWhenApprovalExpires).Year <= clock.Now.Year
                ? DateTime.MaxValue
                : patient.Patient.DateOfBirthExtended.Value.AddYears(PatientAgeWhenApprovalExpires);

            // isApproval only sets Samtykkeverdi to coded True or False. TypeSamtykke stays
            // Approval in both cases, so a refusal is sent as an Approval-type consent with value
            // False.
            var content = new Samtykke
            {
                SamtykkeGittAv = consentByType,
                SamtykkeTil = expirationDate,
                Samtykkeverdi = isApproval ? CodingSystems.Boolean.True : CodingSystems.Boolean.False,
                TypeSamtykke = CodingSystems.ApprovalType.Approval
            };
            // The full patient item goes to the head generator along with the content. The
            // receiver is fixed to Rf.
            return generator.NewMsgHeadReadyForSigning(
                CodingSystems.MessageType.MessageTypeM241(),
                patient,
                content,
                MsgHeadReceiver.Rf,
                organisationResponsible,
                null);
        }
    }
}
