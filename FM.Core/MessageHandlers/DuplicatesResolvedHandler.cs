using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Repositories;

namespace FM.Core.MessageHandlers
{
    /// <summary>
    /// An HL7 v3 "duplicates resolved" message (PRPA_IN201304NO, from the HL7 folder, Hl7TibBitOut): the patient
    /// registry found two records of one patient. The surviving patient's ids (registrationEvent/subject1/patient/id)
    /// and the replaced record's ids (registrationEvent/replacementOf/priorRegistration/subject1/priorRegisteredRole/id)
    /// become idents (root: the identity type, extension: the number) and the two patients are merged.
    /// </summary>
    public class DuplicatesResolvedHandler : IDuplicatesResolvedHandler
    {
        private readonly IPatientRepository patientRepository;

        public DuplicatesResolvedHandler(IPatientRepository patientRepository)
        {
            this.patientRepository = patientRepository;
        }

        public void ProcessMessage(XElement message, string messageId)
        {
            XNamespace ns = message.Name.Namespace;
            var registrationEvent = message.Descendants(ns + "registrationEvent").First();

            var primaryIdents = Idents(registrationEvent.Elements(ns + "subject1").Elements(ns + "patient").Elements(ns + "id"));
            var secondaryIdents = Idents(registrationEvent.Elements(ns + "replacementOf").Elements(ns + "priorRegistration")
                .Elements(ns + "subject1").Elements(ns + "priorRegisteredRole").Elements(ns + "id"));

            this.patientRepository.MergePatientsByIdsFromDuplicatesResolved(primaryIdents, secondaryIdents);
        }

        /// <summary>
        /// Ids whose root is no known identity type, or that have no number, are left out.
        /// </summary>
        private static IList<Ident> Idents(IEnumerable<XElement> ids)
        {
            return ids
                .Select(id => new { Type = CodingSystems.Identity.FromHl7RootValue((string)id.Attribute("root")), Value = (string)id.Attribute("extension") })
                .Where(id => id.Type != null && !string.IsNullOrEmpty(id.Value))
                .Select(id => new Ident(id.Value, id.Type))
                .ToList();
        }
    }
}
