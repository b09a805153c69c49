/*
 * Builds a per-patient status for a list of identity strings by resolving them to internal patient
 * ids in batches. It then collects each patient's last update time, last local change author and
 * local change flags batch by batch. It optionally asks Kjernejournal once for update reports
 * covering all resolved patients, and merges everything into one status per input id, kept in
 * input order. The remaining helpers map Xxx ids to internal ids, read a user's last open time
 * from the usage log, test a stored message for a vaccine prescription, and split entities and
 * objects into add and remove sets by key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Businesslogic.Kjernejournal;
using FM.Core.Repositories.Impl;
using Type = System.Type;

namespace FM.Core.Repositories
{
  public partial class PatientRepository : IPatientRepository
  {
    /// <summary>
    /// Get the current status to show if any updates has been done since last time patient was opened.
    /// </summary>
    public IList<PatientEpjStatus> GetStatusOfPatients(IList<string> patientXxxIds, string wardEnhId)
    {
      var ret = new List<PatientEpjStatus>();
      // A null or empty input returns an empty list before any data context is created.
      if (patientXxxIds == null || !patientXxxIds.Any())
      {
        return ret;
      }

      var db = dataContextProvider.GetNewDataContext();

      // Identities are queried one batch at a time, and each batch becomes the Contains filter of
      // a single query.
      var allBatches = FmDataContext.Chop(patientXxxIds);
      var patientIdsDb = new Dictionary<string, Guid>();
      foreach (var patientBatch in allBatches)
      {
        var rowsFromDb = db.PatientIdentEntities.Where(
          ident => patientBatch.Contains(ident.IdentityValue) && (
              ident.IdentityType == CodingSystems.Identity.Fnr.V
              || ident.IdentityType == CodingSystems.Identity.Dnr.V
              || ident.IdentityType == CodingSystems.Identity.Xxx.V)
        ).Select(x => new { Identity = x.IdentityValue, PatientId = x.PatientId });

        foreach (var row in rowsFromDb)
        {
          // An identity value returned by more than one row keeps only the first patient seen, so
          // the Add below never hits a duplicate key.
          if (!patientIdsDb.ContainsKey(row.Identity))
          {
            patientIdsDb.Add(row.Identity, row.PatientId);
          }
        }
      }

      // In this second pass the resolved internal ids are batched to fetch the per-patient data.
      // Each helper returns a dictionary keyed by patient id, whose entries are copied into the
      // combined dictionaries.
      var allIdBatches = FmDataContext.Chop(patientIdsDb.Values);
      var patientLastUpdates = new Dictionary<Guid, DateTime>();
      var patientsWithLocalChanges = new Dictionary<Guid, LocalChanges>();
      var patientLastLocalChangeUserAndTime = new Dictionary<Guid, LastLocalChange>();
      foreach (var patientBatch in allIdBatches)
      {
        GetPatientsLastChangedBy(db, new HashSet<Guid>(patientBatch)).ToList().ForEach(x => patientLastLocalChangeUserAndTime.Add(x.Key, x.Value));
        GetPatientsLastUpdateTime(db, patientBatch).ToList().ForEach(x => patientLastUpdates.Add(x.Key, x.Value));
        GetPatientsWithLocalChanges(db, new HashSet<Guid>(patientBatch)).ToList().ForEach(x => patientsWithLocalChanges.Add(x.Key, x.Value));
      }

      // The Kjernejournal check runs once for every resolved patient rather than per batch. The
      // flag decides whether the external service is contacted at all.
      var patientsWithUpdateInKj = GetPatientsWithUpdateInKj(db, new HashSet<Guid>(patientIdsDb.Values), ShouldCheckPatientStatusInKjernejournal(), wardEnhId);

      foreach (var patientXxxId in patientXxxIds)
      {
        // Input identities not found in the database still get an entry with PatientExists false,
        // so the result lines up with the input list.
        if (patientIdsDb.TryGetValue(patientXxxId, out var patientId))
        {
          // The indexers require an entry for every resolved patient. For Kjernejournal changes
          // this holds because GetPatientsWithUpdateInKj seeds every id with a default value.
          var patientHasLocalUpdates = patientsWithLocalChanges[patientId].Changed;
          var patientHasUpdatesInKj = patientsWithUpdateInKj[patientId].Changed;

          // Example: if the patient has no local changes but Kjernejournal reports a change,
          // LastUpdate becomes clock.Now and RequiresAttention is true. If no last update was
          // recorded, LastUpdate stays null either way.
          ret.Add(new PatientEpjStatus
          {
            PatientXxxId = patientXxxId,
            PatientExists = true,
            LastUpdate = patientLastUpdates.ContainsKey(patientId) ? (DateTime?)
            // When patient does not have changes but has changes in Kjernejournal maintain last saved update time field,
            // but set the value used to single out if any changes has been done since last time patient was retrieved to now.
            (!patientHasLocalUpdates && patientHasUpdatesInKj ? clock.Now : patientLastUpdates[patientId]) : null,
            LastChangedBy = patientLastLocalChangeUserAndTime.ContainsKey(patientId) ? patientLastLocalChangeUserAndTime[patientId].ChangedBy : null,
            RequiresAttention = (patientHasLocalUpdates || patientHasUpdatesInKj),
            LocalChanges = patientsWithLocalChanges[patientId],
            KjChanges = patientsWithUpdateInKj[patientId]
          });
        }
        else
        {
          ret.Add(new PatientEpjStatus
          {
            PatientXxxId = patientXxxId,
            PatientExists = false
          });
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns true only when the local organization is PLO and at least one institution has a
    /// HelseId client configuration.
    /// </summary>
    private bool ShouldCheckPatientStatusInKjernejournal()
    {
      // Only PLO hospitals can report changes
      if (serverConfiguration.LocalOrganizationIsPlo)
      {
        // If one or more local institution has HelseIdClientConfiguration we do a lookup in Kjernejournal.
        return institutionRepository.GetAllInstitutions().Any(x => x.HelseIdClientConfiguration != null);
      }

      return false;
    }

    /// <summary>
    /// Input is list of tuple with values of: (Xxx id, First name, Last name, Birthdate, Sex, HomeInstitution)
    /// </summary>
    public IList<Tuple<Guid, string, string, string, string, Institution>> ConvertPatientIds(IList<Tuple<string, string, string, string, string, Institution>> patientItems)
    {
      var ret = new List<Tuple<Guid, string, string, string, string, Institution>>();

      using (var db = dataContextProvider.GetNewDataContext())
      {
        foreach (var patient in patientItems)
        {
          // Runs one query per input item. If no Xxx identity matches, FirstOrDefault yields
          // Guid.Empty. The other tuple values are passed through unchanged and in the same order.
          ret.Add(new Tuple<Guid, string, string, string, string, Institution>(
            (from dbPatient in db.PatientEntities
             from ident in dbPatient.PatientIdentEntities
             where ident.IdentityType == CodingSystems.Identity.Xxx.V && patient.Item1 == ident.IdentityValue
             select dbPatient.Id).FirstOrDefault(), patient.Item2, patient.Item3, patient.Item4, patient.Item5, patient.Item6));
        }
      }

      return ret;
    }

    /// <summary>
    /// Return last time patient was loaded/opened by a specified user
    /// </summary>
    /// <param name="patientId"></param>
    /// <param name="userId"></param>
    public DateTime? PatientLastOpened(Guid patientId, Guid userId)
    {
      DateTime? ret = null;
      using (var db = dataContextProvider.GetNewDataContext())
      {
        // Takes the newest DateTime among this user's usage log entries for the patient.
        ret = db.UsageLogEntities.Where(usageLog => usageLog.PatientId == patientId
                                                        && usageLog.UserId == userId)
                    .OrderByDescending(usageLog => usageLog.DateTime)
                    .Select(usageLog => usageLog.DateTime)
                    .FirstOrDefault();
      }
      return ret;
    }

    private bool IsVaccine(FmDataContext db, Guid documentId)
    {
      DocumentEntity documentEntity = db.DocumentEntities.FirstOrDefault(y => y.Id == documentId);
      var vaccineTemp = false;
      // The stored Data XML is parsed as a MsgHead. The result comes from IsVaccine only when the
      // message holds a single Resept document; otherwise it stays false.
      var msgHead = ConvertXmlStringToTypedObject<MsgHead>(documentEntity.Data);
      if (msgHead != null && msgHead.ExistsSingleDocumentOfType<Resept>())
      {
        vaccineTemp = msgHead.FindSingleDocument<Resept>().IsVaccine();
      }

      return vaccineTemp;
    }

    private static T ConvertXmlStringToTypedObject<T>(string xml)
    {
      // A null string returns default(T), which is null for reference types, instead of parsing.
      // Malformed XML makes XElement.Parse throw.
      if (xml != null)
      {
        var element = System.Xml.Linq.XElement.Parse(xml);
        return ObjectRepositoryCastingSupport.TypeCastXElementToT<T>(element);
      }

      return default;
    }

    private Dictionary<Guid, KjChanges> GetPatientsWithUpdateInKj(FmDataContext db, HashSet<Guid> patients, bool doKjernejournalLookup, string wardEnhId)
    {
      // By default, default value to indicate "no changes" for every patient
      var patientsWithUpdateInKj = patients.ToDictionary(patient => patient, patient => new KjChanges());

      // When the lookup is disabled or there are no patients, every patient keeps the default "no
      // changes" value.
      if (doKjernejournalLookup && patients.Any())
      {
        try
        {
          // Only patients with a LastKjLookup value are sent, each identified by
          // GetPrimaryIdentity. Patients without a usable identity are dropped. ToList loads the
          // rows first, so the identity selection runs in memory.
          var kjVarslingPatientInfo = db.PatientEntities.Where(p => patients.ToList().Contains(p.Id) && p.LastKjLookup.HasValue)
            .ToList().Select(p => new KjVarslingPatientInfo(p.Id, GetPrimaryIdentity(p.PatientIdentEntities?.Select(x => new Ident { TypeId = CodingSystems.Identity.FromValue(x.IdentityType), Id = x.IdentityValue.ToString() }).ToList() ?? new List<Ident>()), p.LastKjLookup.GetValueOrDefault())).Where(x => x.PatientIdent != null).ToList();

          if (kjVarslingPatientInfo.Count > 0)
          {
            // When having LastKjLookup then attempt to retrieve information about the patient from Kjernejournal.
            foreach (var patientInfo in serviceLocator.Get<IKjernejournalSender>().GetUpdateReportsForPatients(kjVarslingPatientInfo, wardEnhId))
            {
              // Reported entries overwrite the seeded defaults by patient id.
              patientsWithUpdateInKj[patientInfo.Key] = patientInfo.Value;
            }
          }
        }
        catch (Exception e)
        {
          // Any failure is logged and swallowed. Patients then keep their defaults, so the caller
          // still receives a status for everyone.
          log.TraceException(TraceEventType.Error, "Failed to send KJ Legemiddelvarsling message", e);
        }
      }

      return patientsWithUpdateInKj;
    }

    private static string GetPrimaryIdentity(List<Ident> identities)
    {
      // The priority is Fnr, then Dnr, then Xxx. Example: a patient with Dnr and Xxx identities
      // yields the Dnr value. If none of the three exists, the result is null.
      string idValue = identities.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Fnr)?.Id;
      if (idValue == null)
      {
        idValue = identities.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Dnr)?.Id;
        if (idValue == null)
        {
          var xxxIdent = identities.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Xxx);
          if (xxxIdent == null)
          {
            return null;
          }
          idValue = xxxIdent.Id;
        }
      }

      return idValue;
    }

    /// <summary>
    /// entitiesToRemove holds the entities whose key matches no object. objsToAdd pairs each object
    /// with every entity sharing its key, or with a default entity when none does. Example: entity
    /// keys {1,2} and object keys {2,3} remove entity 1 and give the pairs (obj2, entity2) and
    /// (obj3, default). Both sequences are lazy and are re-evaluated on each enumeration.
    /// </summary>
    internal static CompareResult<TEntity, TObject> CompareObjectsAndEntities<TEntity, TObject, TKey>(IEnumerable<TEntity> entities, IEnumerable<TObject> objs, Func<TEntity, TKey> entityKeySelector, Func<TObject, TKey> objectKeySelector)
    {
      // Remove entities
      IEnumerable<TEntity> entitiesToRemove = entities
        .Select(entity => new { entity, eValue = entityKeySelector.Invoke(entity) })
        .Where(a => !objs.Select(objectKeySelector).Contains(a.eValue))
        .Select(a => a.entity);

      // Add objs
      IEnumerable<CompareResultAddOrRemove<TEntity, TObject>> objsToAdd = objs
        .GroupJoin(entities, objectKeySelector, entityKeySelector, (a, b) => new { Obj = a, Entities = b })
        .SelectMany(x => x.Entities.DefaultIfEmpty(), (x, y) => new CompareResultAddOrRemove<TEntity, TObject>(x.Obj, y));

      return new CompareResult<TEntity, TObject>(entitiesToRemove, objsToAdd);
    }
  }
}
