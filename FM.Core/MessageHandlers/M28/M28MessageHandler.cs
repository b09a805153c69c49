/*
 * Handles an incoming M28 message by storing the multidose doctor it names on the patient found
 * from the message header, and by updating that patient's regular doctor HPR id from the receiving
 * organisation's healthcare professional. The header is read from the message context. The patient
 * is saved before any notification is decided. A mailbox item then goes to the outgoing multidose
 * doctor's user when that doctor was replaced and either the new doctor has no user or the HER ids
 * do not match.
 */
using System.Linq;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Framework;
using FM.Core.Repositories;
using FM.Common.DataModel;
using M28Message = FM.Common.DataModel.M28.V2012_06_11.M28;
using FM.Core.MailBox;
using FM.Common.Utilities;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Core.MessageHandlers.M28
{
    public class M28MessageHandler : IMessageHandler<M28Message>
    {
        private readonly IUserRepository userRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IClock clock;
        private readonly IMailSender mailSender;
        /// <summary>
        /// Taken from the shared instance rather than injected; used only to build the notification
        /// subject text.
        /// </summary>
        private readonly I18NProperties i18N;

        /// <summary>
        /// Initializes a new instance of the <see cref="M28MessageHandler"/> class.
        /// </summary>
        /// <param name="userRepository">The user repository.</param>
        /// <param name="patientRepository">The patient repository.</param>
        /// <param name="clock">The clock.</param>
        /// <param name="mailSender">The mailService</param>
        public M28MessageHandler(
            IUserRepository userRepository,
            IPatientRepository patientRepository,
            IClock clock,
            IMailSender mailSender)
        {
            this.userRepository = userRepository;
            this.patientRepository = patientRepository;
            this.clock = clock;
            this.mailSender = mailSender;
            this.i18N = I18NProperties.Instance;
        }

        /// <summary>
        /// Processes the message.
        /// </summary>
        /// <param name="message">The M28 Message.</param>
        /// <param name="messageDocumentId">The MessageDocument ID.</param>
        /// <param name="context">The context.</param>
        /// <param name="useAsOriginalPrescription"></param>
        public void ProcessMessage(M28Message message, System.Guid messageDocumentId, MessageContext context, System.Guid? useAsOriginalPrescription = null)
        {
            if (message == null)
            {
                return;
            }

            // The header must be in the context under "MsgHead"; MsgInfo, Receiver and
            // Organisation are dereferenced without null checks.
            MsgHead msgHead = context.Get<MsgHead>("MsgHead");

            string doctorHprId = string.Empty;
            HealthcareProfessional originator = msgHead.MsgInfo.Receiver.Organisation.HealthcareProfessional;
            if (originator != null)
            {
                // Only the first user matching the professional's identities is used; with no
                // match doctorHprId stays empty, which later skips the regular doctor update.
                User doctor = userRepository.GetUsersByIdentities(originator.Idents).ToList().FirstOrDefault();
                if (doctor != null)
                {
                    doctorHprId = doctor.HprId;
                }
            }

            var multidosedoctorM = message.Multidoselege;
            // ActiveFrom comes from the message-level AktivFra, not from the doctor element; a
            // missing HerId or Telefon leaves the matching fields null.
            MultiDoseDoctor multidosedoctor = new MultiDoseDoctor
            {
                HerId = multidosedoctorM.HerId?.Id,
                Hpr = multidosedoctorM.HprId,
                Name = multidosedoctorM.Navn,
                OrganizationName = multidosedoctorM.Org,
                Telephone = multidosedoctorM.Telefon?.TeleAddress.ToString(),
                TelephoneType = multidosedoctorM.Telefon?.TypeTelecom,
                ActiveUntil = multidosedoctorM.AktivTil,
                ActiveFrom = message.AktivFra
            };

            Patient msgHeadPatient = msgHead.MsgInfo.Patient;
            if (msgHeadPatient != null)
            {
                var idents = msgHeadPatient.Ident.Select(ident => ident).ToList();

                // With no patient found for these identities, the handler stores and sends
                // nothing.
                PatientItem patient = this.patientRepository.FindPatientFromIds(idents);
                if (patient != null)
                {
                    // The stored HPR id is overwritten only by a non-blank value that differs from
                    // it.
                    if (!string.IsNullOrWhiteSpace(doctorHprId) && patient.FastlegeHprId != doctorHprId)
                    {
                        patient.FastlegeHprId = doctorHprId;
                    }

                    bool changed = false;
                    MultiDoseDoctor oldMultidosedoctor = patient.CurrentMultidoseDoctor;
                    // Three cases: a current doctor whose ActiveFrom is still in the future is
                    // replaced without being kept as previous; with no current doctor the new one
                    // is set and no notification follows; otherwise the current doctor moves to
                    // PreviousMultidoseDoctor. For example, a current doctor active from tomorrow
                    // is simply overwritten.
                    if (patient.CurrentMultidoseDoctor != null && patient.CurrentMultidoseDoctor.ActiveFrom.HasValue && patient.CurrentMultidoseDoctor.ActiveFrom.Value > this.clock.Now)
                    {
                        patient.CurrentMultidoseDoctor = multidosedoctor;
                        changed = true;
                    }
                    else if (patient.CurrentMultidoseDoctor == null)
                    {
                        patient.CurrentMultidoseDoctor = multidosedoctor;
                    }
                    else
                    {
                        patient.PreviousMultidoseDoctor = patient.CurrentMultidoseDoctor;
                        patient.CurrentMultidoseDoctor = multidosedoctor;
                        changed = true;
                    }

                    // Saved before the notification step, so the new doctor is stored whether or
                    // not a mail is sent.
                    this.patientRepository.Update(patient, false);

                    if (changed)
                    {
                        // changed is set only when a current doctor existed, so oldMultidosedoctor
                        // is not null here.
                        User oldMultiUser = userRepository.GetUserByHprId(oldMultidosedoctor.Hpr);
                        User newMultiUser = userRepository.GetUserByHprId(multidosedoctor.Hpr);

                        Ident herId = msgHead.MsgInfo.Receiver.Organisation.Ident.FirstOrDefault(x => x.TypeId?.V == IdTypesForOrganizations.Her.V);
                        // True when the receiver has no HER identity, the message's doctor has no
                        // HER id, or the two ids differ. For example, receiver HER "A" and message
                        // HerId "A" give false.
                        bool herIdChanged = herId == null || multidosedoctorM.HerId == null || string.IsNullOrEmpty(multidosedoctorM.HerId.Id) || multidosedoctorM.HerId.Id != herId.Id;

                        // The old doctor's user is told when the new doctor has no user, or when
                        // the HER ids differ even if the new doctor has a user.
                        if (oldMultiUser != null && (newMultiUser == null || herIdChanged))
                        {
                            mailSender.SendMail(new MailBoxItem
                            {
                                Id = SequentialGuid.NewGuid(),
                                PatientId = patient.Id,
                                PatientName = patient.FullName,
                                ReceiverId = oldMultiUser.Id,
                                Sent = clock.Now,
                                Sender = oldMultiUser.FullName,
                                Unread = true,
                                SubjectId = MailBoxItemSubject.M28Received,
                                SubjectText = i18N.AppServerNewMultidoDoctor(multidosedoctor.Name)
                            }, false);
                        }
                    }
                }
            }
        }
    }
}
