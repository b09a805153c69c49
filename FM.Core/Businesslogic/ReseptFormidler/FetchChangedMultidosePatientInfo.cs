/*
 * Checks a prescription intermediary for changes to multidose patients and records what it
 * reports. Each locally active multidose doctor whose OrgHerId matches an institution's HerId gets
 * an M921 query asking for changes after the doctor's last check time. The reply is either an
 * AppRec error list, which is only logged, or an M922 document. An M922 marked as having no change
 * stores its generation date as the doctor's new check time. Otherwise each listed patient's
 * identifiers are updated, and a mail is sent when the repository returns a patient id. A failure
 * for one doctor is logged and the loop goes on.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using FM.Common.DataModel;
using FM.Common.DataModel.M921.V2019_03_01;
using FM.Common.DataModel.M922.V2019_03_01;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Businesslogic.Resept;
using FM.Core.Framework.Logging;
using FM.Core.MailBox;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.ReseptFormidler
{
  public class FetchChangedMultidosePatientInfo : IFetchChangedMultidosePatientInfo
  {
    private readonly IClock clock;
    private readonly IPatientRepository patientRepository;
    private readonly IMsgHeadGenerator generator;
    private readonly IServerConfiguration serverConfiguration;
    private readonly IInstitutionRepository institutionRepository;
    private readonly ILog log;
    private readonly ICertificateLocator certLocator;
    private readonly IReseptformidlerWebService rfWebService;
    private readonly IMailSender mailSender;

    public FetchChangedMultidosePatientInfo(IClock clock, IPatientRepository patientRepository, IMsgHeadGenerator generator, IServerConfiguration serverConfiguration, 
      IInstitutionRepository institutionRepository, ILog log, ICertificateLocator certLocator, IReseptformidlerWebService rfWebService, IMailSender mailSender)
    {
      this.clock = clock;
      this.patientRepository = patientRepository;
      this.generator = generator;
      this.serverConfiguration = serverConfiguration;
      this.institutionRepository = institutionRepository;
      this.log = log;
      this.certLocator = certLocator;
      this.rfWebService = rfWebService;
      this.mailSender = mailSender;
    }

    /// <summary>
    /// Look-back window in hours, used only when a doctor has no recorded LastM921Time; it is
    /// static, so all instances share it.
    /// </summary>
    private static int hourOffset = 1;

    public void FetchChangedPatientsIfNeeded()
    {
      var compression = serverConfiguration.RfCompressionThreshold;

      // Doctors are loaded once and filtered per institution, so a doctor whose OrgHerId matches
      // no institution is never queried.
      var localMultidoseDoctors = patientRepository.GetLocalActiveMultidoseDoctors();

      foreach (var institution in institutionRepository.GetAllInstitutions())
      {
        foreach (var multidoseDoctor in localMultidoseDoctors.Where(md => md.OrgHerId == institution.HerId))
        {
          SendAndProcessForMd(multidoseDoctor, institution, compression);
        }
      }
    }

    /// <summary>
    /// Catches every exception so that one doctor's failure cannot stop the queries for the
    /// remaining doctors and institutions.
    /// </summary>
    private void SendAndProcessForMd(QueryMultidosePatientChangeInfo md, Institution institution, int compression)
    {
      try
      {
        // With no stored time and Now at 10:00, the query asks for changes after 09:00.
        var lastChecked = md.LastM921Time ?? clock.Now.AddHours(-hourOffset);

        var request = new M921
        {
          EndringerEtter = lastChecked,
          Komprimering = compression
        };

        var output = generator.NewMsgHeadWithSenderAndReceiver(CodingSystems.MessageType.MessageTypeM921(), request,
          institution, md.LocalUser);

        X509Certificate2 encryptionCertificate = certLocator.FindCertificate(institution.EncryptionCertificateThumbprint, validOnly: true);

        // This runs before every call because the encryption certificate depends on the
        // institution, and the service keeps these parameters as shared state.
        rfWebService.SetConnectionParameters(serverConfiguration.RfWebServiceUrl, serverConfiguration.RfDnsIdentity,
          serverConfiguration.RfOrganizationalCertificate, encryptionCertificate);

        // It is correct to always process the response, regardless of whether it contains changes or not.
        // Changes will occur for every patient interaction, but will not be announced via M922 reply!
        var response = rfWebService.ProcessM921(output);

        if (response.AppRec != null)
        {
          // Collects the errors into one string, each on its own line with its V, DN and S values.
          var sb = string.Empty;
          foreach (var errorElement in response.AppRec.Error)
          {
            sb += string.Format("{0}V=\"{1}\" DN=\"{2}\" S=\"{3}\"", Environment.NewLine, errorElement.V, errorElement.DN, errorElement.S);
          }
          // LastM921Time is left unchanged here, so the next run asks again for the same period.
          log.Trace(new RfQueryFailure(sb, null), false);
        }
        else if (response.MsgHead.ExistsSingleDocumentOfType<M922>())
        {
          var multidoseChanged = response.MsgHead.FindSingleDocument<M922>();
          if (multidoseChanged != null)
          {
            // The reply's generation date, set by the other end, becomes the stored time rather
            // than the local clock.
            var timeOfSamples = response.MsgHead.MsgInfo.GenDate;

            if (multidoseChanged.IngenEndring ?? false)
            {
              // Warning! Missing last changed date on the other end yields responses with no changes.
              // So record the changed time of the M922 for subsequent requests.
              patientRepository.UpdateMultidoseDoctorLastM921Time(md.HprId, md.OrgHerId, timeOfSamples);
            }
            else
            {
              foreach (var patient in multidoseChanged.Pasient)
              {
                // A null result means nothing needs announcing, so no mail is sent for that
                // patient.
                var updatedPatientId = patientRepository.UpdateMultidoseDoctorAndPatientIdentsByM921Reply(md.HprId, md.OrgHerId,
                  patient.Fnr, patient.AndreFnr, timeOfSamples);

                if (updatedPatientId != null)
                {
                  mailSender.MultidosePatientChanged(md.LocalUser, timeOfSamples, updatedPatientId.Value);
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The message names the doctor's HPR id and the institution so the failing pair can be
        // identified.
        log.TraceException(new RfQueryFailure("Failed to send check for changes (M921) message for doctor with HPR " + md.HprId + " in institution " +
          institution.Name, ex));
      }
    }
  }
}
