namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq.SqlClient;
    using System.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;

    /// <summary>
    /// The protocol search of the prescribing screen.
    /// </summary>
    internal partial class PrescriptionProtocolRepository
    {
        /// <summary>
        /// The protocols the user may use (the user's own, the organization's and the global ones) whose name holds
        /// the search words in order; the extended search also looks in the description and the diagnosis code.
        /// The protocols' prescriptions are checked against the patient's cave.
        /// </summary>
        public IList<PrescriptionProtocol> Search(string searchString, bool isExtendedSearch, Guid? orgId, Guid patientId, IList<LibItemInfo> currentMedications)
        {
            var db = dataContextProvider.GetNewDataContext();
            var like = MakeLike(searchString ?? string.Empty);
            var userId = userInformation.UserId;
            var entities = db.PrescriptionProtocolEntities
                .Where(p => SqlMethods.Like(p.Name, like)
                            || (isExtendedSearch && (SqlMethods.Like(p.Beskrivelse, like) || SqlMethods.Like(p.Diagnosekode, like))))
                .Where(p => (p.UserId == userId && p.OrganizationId == null)
                            || (p.UserId == null && orgId != null && p.OrganizationId == orgId)
                            || (p.UserId == null && p.OrganizationId == null))
                .OrderBy(p => p.Name)
                .ToList();

            var protocols = entities.Select(entity => CreatePrescriptionProtocolFromEntity(entity, db)).ToList();
            var items = protocols.Where(p => p.VibItems != null).SelectMany(p => p.VibItems).ToList();
            if (items.Any())
            {
                caveChecker.Check(patientId, items);
            }

            return protocols;
        }
    }
}
