using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade for the prescription audit trail (undo/reject history): the audit events found by the filter,
    /// one audit with its subjects (PrescriptionAuditTrailRepository), and the audit as an EPJ API Hendelse
    /// document: who, when, which operation, the patient, and the LIB snapshots (LesVarerIBrukSvar) taken
    /// before and after the event.
    /// </summary>
    public class WcfPrescriptionAuditTrailService : IWcfPrescriptionAuditTrailService
    {
        private readonly IPrescriptionAuditTrailRepository auditTrailRepository;
        private readonly IUserRepository userRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IClock clock;

        public WcfPrescriptionAuditTrailService(IPrescriptionAuditTrailRepository auditTrailRepository, IUserRepository userRepository, IPatientRepository patientRepository, IClock clock)
        {
            this.auditTrailRepository = auditTrailRepository;
            this.userRepository = userRepository;
            this.patientRepository = patientRepository;
            this.clock = clock;
        }

        public List<PrescriptionAuditInfoSearchResult> LoadEvents(PrescriptionAuditInfoSearchFilterInfo filter)
        {
            return auditTrailRepository.LoadAuditEvents(filter);
        }

        public PrescriptionAuditInfo LoadAuditEventDetail(Guid auditEventId)
        {
            return auditTrailRepository.LoadAudit(auditEventId);
        }

        /// <summary>
        /// Null for an unknown audit. The affected prescription is the audit's first subject (source before,
        /// target after the event); a snapshot that was not taken is left out.
        /// </summary>
        public XElement LoadAuditHendelseDocument(Guid auditEventId)
        {
            var audit = auditTrailRepository.LoadAudit(auditEventId);
            if (audit == null)
                return null;

            var subject = audit.Subjects == null ? null : audit.Subjects.FirstOrDefault();
            var hendelse = new Hendelse
            {
                Bruker = audit.UserId.HasValue ? userRepository.GetFullNameByUserId(audit.UserId.Value) : null,
                Tidsstempel = audit.TimeStamp,
                Hendelsestype = audit.Operation.ToString()
            };

            if (audit.PatientId.HasValue)
            {
                var patient = patientRepository.GetPatientById(audit.PatientId.Value);
                if (patient != null)
                    hendelse.Pasient = patient.ToPasient(clock);
            }

            if (!string.IsNullOrWhiteSpace(audit.SourceVib))
            {
                hendelse.VibForHendelse = new VibForHendelse
                {
                    LesVarerIBrukSvar = (LesVarerIBrukSvar)XElement.Parse(audit.SourceVib),
                    PavirketForskrivning = subject == null ? null : subject.SourceId?.ToString(),
                    PavirketForskrivningRegistreringstidspunkt = subject?.SourceTimeStamp ?? audit.TimeStamp,
                    PavirketForskrivningRegistrertAv = subject?.SourceUserId != null ? userRepository.GetFullNameByUserId(subject.SourceUserId.Value) : null
                };
            }

            if (!string.IsNullOrWhiteSpace(audit.TargetVib))
            {
                hendelse.VibEtterHendelse = new VibEtterHendelse
                {
                    LesVarerIBrukSvar = (LesVarerIBrukSvar)XElement.Parse(audit.TargetVib),
                    PavirketForskrivning = subject == null ? null : subject.TargetId?.ToString()
                };
            }

            return hendelse.Untyped;
        }
    }
}
