/*
 * Handles an incoming Soknadssvar reply by converting it and checking that its RefSoknad is a
 * Guid. It then registers the reply to get the patient and mails the doctors involved. The
 * requesting doctor of the matching application and the patient's FastlegeHprId each get a mail
 * through SendMail. The fastlege is skipped when the two ids are equal, so nobody is mailed twice.
 * The MsgHead stored in the MessageContext under "MsgHead" supplies the sender organisation name
 * and GenDate for every mail.
 */
using System;
using System.Linq;

using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Framework;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Common.DataModel.M12.V2017_12_01;

namespace FM.Core.MessageHandlers.M12
{
	public class SoknadssvarMessageHandler : IMessageHandler<Soknadssvar>
	{
		private readonly IPatientRepository patientRepository;
		private readonly IUserRepository userRepository;
		private readonly IMailSender mailSender;
		private readonly IHelfoApplicationRepository helfoApplicationRepository;
		private readonly IRootDocumentConverter documentConverter;

		public SoknadssvarMessageHandler(IPatientRepository patientRepository, IUserRepository userRepository, IMailSender mailSender, IHelfoApplicationRepository helfoApplicationRepository, IRootDocumentConverter documentConverter)
		{
			this.patientRepository = patientRepository;
			this.helfoApplicationRepository = helfoApplicationRepository;
			this.documentConverter = documentConverter;
			this.mailSender = mailSender;
			this.userRepository = userRepository;
		}

		public void ProcessMessage(Soknadssvar m12message, Guid messageDocumentId, MessageContext context, Guid? vibItemId = null)
		{
			if (m12message == null)
			{
				throw new ArgumentNullException("message");
			}

			// Conversion runs on the Untyped form and the result is cast back to Soknadssvar. From
			// here on, the converted copy is read, not the input message.
			var m12Converted = (Soknadssvar)((IDocumentConverter)documentConverter).ConvertDocument(m12message.Untyped);

			Guid refSoknad;

			// A null or non-Guid RefSoknad throws before anything is registered or mailed.
			if (!Guid.TryParse(m12Converted.RefSoknad, out refSoknad))
			{
				throw new Exception(string.Format("Application id {0} referenced by M12 message does not originate from this system.",
												  m12Converted.RefSoknad));
			}

			// The reply is registered by its document id, and the call yields the patient id. The
			// parsed refSoknad is used only afterwards, to pick out the requesting doctor.
			var patientId = helfoApplicationRepository.RegisterApplicationReply(messageDocumentId, true);

			// Pull out the doctor specified in the refSoknad. This may or may not be the same as the FastlegeHprId for the patient.
			var patient = patientRepository.GetPatientById(patientId, false);

			// Applications are matched on ApplicationInfo.Id. If none matches, FirstOrDefault
			// gives null and no mail goes to a requesting doctor.
			var applicationSenderDoctor =
				patient.HelfoApplication.Where(application => application.ApplicationInfo.Id == refSoknad)
					.Select(
						application => application.ApplicationInfo.RequestingDoctorHprId).FirstOrDefault();

			var m12MessageFromBroker = context.Get<MsgHead>("MsgHead");

			// Send the reply to the doctor who sent the application.
			if (applicationSenderDoctor != null)
			{
				SendMail(m12MessageFromBroker, applicationSenderDoctor, patientId, messageDocumentId);
			}

			// Only send to the patient's fastlege if he/she is different to the doctor sending the application.
			if (!string.IsNullOrEmpty(patient.FastlegeHprId))
			{
				// Example: with requester "A" and fastlege "A", only one mail is sent. With
				// requester null and fastlege "B", B is mailed. With requester "A" and fastlege
				// "B", both are mailed.
				if (string.IsNullOrEmpty(applicationSenderDoctor) || patient.FastlegeHprId != applicationSenderDoctor)
				{
					SendMail(m12MessageFromBroker, patient.FastlegeHprId, patient.Id, messageDocumentId);
				}
			}
		}

		/// <summary>
		/// Resolves the recipient from the HprId and sends the M12 notice, silently skipping HprIds
		/// that match no user.
		/// </summary>
		private void SendMail(MsgHead m12Message, string userHprId, Guid patientId, Guid messageDocumentId)
		{
			var user = userRepository.GetUserByHprId(userHprId);

			if (user == null)
			{
				// No need to log this since it isn't fatal.
				return;
			}

			// The sender organisation of the incoming MsgHead is reported to the user as the
			// replying supplier.
			var replyingSupplier = m12Message.MsgInfo.Sender.Organisation.OrganisationName;

			mailSender.M12Received(user, replyingSupplier, m12Message.MsgInfo.GenDate, patientId, messageDocumentId);
		}
	}
}
