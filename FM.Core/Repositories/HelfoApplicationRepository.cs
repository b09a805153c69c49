/*
 * Stores and reads applications to the reimbursement authority and their replies, using LINQ to
 * SQL entities for applications, their items, their replies and the raw message documents.
 * RegisterApplication saves an outgoing M2 message and rebuilds the application's items from it.
 * RegisterApplicationReply later matches an incoming M12 message to one of those items and gives
 * it a version number. RegisterManualApplication writes hand-entered applications with no M2
 * document. The load methods flatten each stored application into one HelfoApplication per item,
 * with its replies. During that flattening, GetHelfoApplicationAndReplies re-runs
 * RegisterApplicationReply to attach older replies to items.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq.SqlClient;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using static FM.Common.DataModel.CodingSystems;
    using FM.Common.DataModel.DocumentConverter;
    using FM.Common.DataModel.M2.V2017_12_01;
    using Soknadssvar = FM.Common.DataModel.M12.V2017_12_01.Soknadssvar;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Stds;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using FM.Core.Repositories.Impl;

    using Xml.Schema.Linq;

    public partial class HelfoApplicationRepository : IHelfoApplicationRepository
    {
        #region Constructors and Destructors

        /// <summary>
        /// Stores the injected collaborators without null checks; every public method below asks
        /// dataContextProvider for a fresh data context instead of sharing one.
        /// </summary>
        public HelfoApplicationRepository(
            IDataContextProvider dataContextProvider, 
            IRefusjonRepository refRepository,
            IRootDocumentConverter docConverter, 
            IClock clock, 
            IFestRecordRepository<OppfLegemiddelMerkevare> oppfLegemiddelMerkevareLinkRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.refRepository = refRepository;
            this.docConverter = docConverter;
            this.clock = clock;
            this.oppfLegemiddelMerkevareLinkRepository = oppfLegemiddelMerkevareLinkRepository;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Registers a helfo application received in an M2 message.
        /// </summary>
        /// <param name="patientId">
        ///     The id of the patient 
        /// </param>
        /// <param name="m2Message">
        ///     The message (of type: 'MsgHead.MsgHead')
        /// </param>
        /// <param name="freeTextIds">
        ///     The ids of registered free text medications. Will be added to the new applican
        /// </param>
        /// <param name="preparationIds">
        ///     The ids of registered free preparations. Will be added to the new applican
        /// </param>
        /// <param name="canSendHelfoApplications">
        ///     Specify whether The user can register helfoApplications. The HprNr will never be 
        ///     registered for nondoctors.
        /// </param>
        /// <param name="draftHelfoAppId">
        ///     Specify id of an draft HelfoApp, that is to be overridden and updated.
        ///     Specifyiing a 'null' value, will result in a new HelfoApp being created.
        /// </param>
        /// <returns>
        ///     The id of the created message document
        /// </returns>
        public Guid RegisterApplication(
            Guid patientId,
            MsgHead m2Message,
            IList<Tuple<Guid, Guid>> freeTextIds,
            IList<Tuple<Guid, Guid>> preparationIds,
            bool canSendHelfoApplications,
            Guid? draftHelfoAppId = null)
        {
            // Each call works in its own disposable context, so all queued inserts and deletes are
            // written together by the single SubmitChanges at the end.
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                SoknadHelfo application = m2Message.FindSingleDocument<SoknadHelfo>();
                var m2MsgId = Guid.Parse(m2Message.Id);
                // A non-empty draft id makes the call overwrite that draft, and the M2 message id
                // is ignored as a key. Otherwise the parsed M2 message id becomes the application
                // id, so sending the same message twice updates one row instead of creating two.
                var helfoApplicationId = draftHelfoAppId.HasValue && draftHelfoAppId.Value != Guid.Empty
                    ? draftHelfoAppId.Value
                    : m2MsgId;
                var helfoApplicationEntity =
                    dataContext.HelfoApplicationEntities.FirstOrDefault(x => x.Id == helfoApplicationId);
                // The M2 document id is reused when the existing application already points to a
                // non-empty one, so a re-registration overwrites that document's XML. New
                // applications, and applications with a null or empty M2DocumentId, get a new
                // sequential id.
                var documentId =
                    helfoApplicationEntity == null || !helfoApplicationEntity.M2DocumentId.HasValue
                        || helfoApplicationEntity.M2DocumentId.Value == Guid.Empty
                        ? SequentialGuid.NewGuid()
                        : helfoApplicationEntity.M2DocumentId.Value;

                // The HPR id is read from the message only when canSendHelfoApplications is false;
                // when it is true the id stays null.
                var requestingDoctorHprId = !canSendHelfoApplications ? m2Message.RequestingDoctorHprId() : null;

                DocumentEntity document;
                var insert = false;
                // New rows are only queued after all fields below are set; insert remembers this
                // choice for the block further down.
                if (helfoApplicationEntity == null)
                {
                    helfoApplicationEntity = new HelfoApplicationEntity()
                        {
                                Id = helfoApplicationId, M2DocumentId = documentId 
                        };

                    document = new DocumentEntity()
                        {
                                Id = documentId, 
                                Type = "M2"
                        };
                    insert = true;
                }
                else
                {
                    // An existing application whose document row has vanished gets a new
                    // DocumentEntity object, which is queued for insert here because the insert
                    // branch below only covers new applications.
                    document = dataContext.DocumentEntities.FirstOrDefault(x => x.Id == documentId);
                    if (document == null)
                    {
                        document = new DocumentEntity { Id = documentId, Type = "M2" };
                        dataContext.DocumentEntities.InsertOnSubmit(document);
                    }
                }

                helfoApplicationEntity.PatientId = patientId;
                helfoApplicationEntity.ApplicantName = null;
                helfoApplicationEntity.IsManualApplication = false;
                helfoApplicationEntity.RefHjemmel = application.RefHjemmel == null ? null : application.RefHjemmel.V;
                helfoApplicationEntity.RequestingDoctorHprId = requestingDoctorHprId;
                // Sent is the message generation date only when an HPR id was stored above;
                // otherwise the application is left unsent (null).
                helfoApplicationEntity.Sent = requestingDoctorHprId != null ? m2Message.MsgInfo.GenDate : (DateTime?)null;
                helfoApplicationEntity.M2MessageId = m2MsgId;
                // Stores the whole MsgHead as unformatted XML without duplicate namespace
                // declarations; GetApplicationMessage and RegisterApplicationReply parse it back
                // with docConverter.
                document.Data = ((XTypedElement)m2Message).Untyped.ToString(SaveOptions.DisableFormatting |
                                                                            SaveOptions.OmitDuplicateNamespaces);

                if (insert)
                {
                    dataContext.HelfoApplicationEntities.InsertOnSubmit(helfoApplicationEntity);
                    dataContext.DocumentEntities.InsertOnSubmit(document);
                }
                else
                {
                    // For an existing application every old item is queued for deletion, and the
                    // items are then rebuilt from the current message and id lists. An item
                    // deleted here loses its item id, even if the same medication comes back.
                    dataContext.HelfoApplicationItemEntities.DeleteAllOnSubmit(
                        dataContext.HelfoApplicationItemEntities.Where(x => x.HelfoApplicationId == helfoApplicationId));                    
                }

                // Only one application kind is read, checked in this order: a non-empty Soknad3
                // drug list, then a nutrition product group, then occupational injury drugs.
                // Entries whose brand id is null are skipped.
                if (application.Soknad3 != null && application.Soknad3.OmsoktLegemiddel != null
                    && application.Soknad3.OmsoktLegemiddel.Any())
                {
                    foreach (var legemiddel in
                        application.Soknad3.OmsoktLegemiddel.Where(m => m.LegemiddelMerkevare != null && m.LegemiddelMerkevare.Id != null))
                    {
                        // The entry's Uuid becomes the item's SvarId, which
                        // RegisterApplicationReply later compares with the reply's Svar_ID. A
                        // blank Uuid gives null, and a non-blank one that is not a GUID makes
                        // Guid.Parse throw before anything is saved.
                        AddItem(dataContext, helfoApplicationId, legemiddel.LegemiddelMerkevare.Id, null, null, null, string.IsNullOrWhiteSpace(legemiddel.Uuid) ? (Guid?)null: Guid.Parse(legemiddel.Uuid));
                    }
                }
                else if (application.SoknadNaringsmiddel != null)
                {
                    // A nutrition application yields exactly one item, carrying only the product
                    // group code.
                    AddItem(dataContext, helfoApplicationId, null, application.SoknadNaringsmiddel.Produktgruppe.V, null, null, null);
                }
                else if (application.Yrkesskade != null)
                {
                    // Same as the Soknad3 branch, but for drugs listed under the occupational
                    // injury part of the message.
                    foreach (var legemiddel in
                        application.Yrkesskade.OmsoktLegemiddel.Where(m => m.LegemiddelMerkevare != null && m.LegemiddelMerkevare.Id != null))
                    {
                        AddItem(dataContext, helfoApplicationId, legemiddel.LegemiddelMerkevare.Id, null, null, null, string.IsNullOrWhiteSpace(legemiddel.Uuid) ? (Guid?)null : Guid.Parse(legemiddel.Uuid));
                    }
                }
                if (freeTextIds != null)
                {
                    foreach (var freeText in freeTextIds)
                    {
                        // Item1 is the registered free-text medication id and Item2 its SvarId;
                        // both are added on top of the message-derived items.
                        AddItem(dataContext, helfoApplicationId, null, null, freeText.Item1, null, freeText.Item2);
                    }
                }

                if (preparationIds != null)
                {
                    foreach (var prep in preparationIds)
                    {
                        // Item1 is the preparation id and Item2 its SvarId, added like the
                        // free-text entries.
                        AddItem(dataContext, helfoApplicationId, null, null, null, prep.Item1, prep.Item2);
                    }
                }

                // Returns the M2 document id, not the application id; for a draft or a new message
                // these can differ.
                dataContext.SubmitChanges();
                return documentId;
            }
        }

        /// <summary>
        /// Only queues one item row on the given context and returns its new id; the caller must
        /// call SubmitChanges. Normally exactly one of brandNameId, productGroupId, freeTextId and
        /// preparationId is set; ConvertHelfoApplications later emits one entry per set id.
        /// </summary>
        private static Guid AddItem(FmDataContext db, Guid helfoApplicationId, string brandNameId, string productGroupId = null, Guid? freeTextId = null, Guid? preparationId = null, Guid? svarId = null)
        {
            // A sequential GUID is used for the item key, as elsewhere in this repository.
            var id = SequentialGuid.NewGuid();
            db.HelfoApplicationItemEntities.InsertOnSubmit(
                new HelfoApplicationItemEntity()
                {
                    Id = id,
                    HelfoApplicationId = helfoApplicationId,
                    BrandNameId = brandNameId,
                    ProductGroupId = productGroupId,
                    FreeTextMedicationId = freeTextId,
                    PreparationId = preparationId,
                    SvarId = svarId
                });

            return id;
        }

        /// <summary>
        ///     Registers a helfo application reply received in an M12 message.
        /// </summary>
        /// <param name="m12MessageDocumentId">
        ///     The message document id (of type: 'MsgHead.MsgHead')
        /// </param>
        /// <param name="createReplyEntities">
        ///     Specify whether reply entities should be created or updated. Should be true for newly received M12.
        ///     False for M12's that are updated to the same application item.
        /// </param>
        /// <returns>
        ///     The patientId of the application that this reply refers to.
        /// </returns>
        public Guid RegisterApplicationReply(Guid m12MessageDocumentId, bool createReplyEntities)
        {
            Guid? replyRefersToItemId;
            // This context is used for both lookups and the final SubmitChanges, so entities read
            // here are the ones that get changed.
            var db = this.dataContextProvider.GetNewDataContext();
            var document = db.DocumentEntities.Where(entity => entity.Id == m12MessageDocumentId).FirstOrDefault();
            if (document == null)
            {
                throw new ArgumentException(string.Format("Cannot find Document entity with id '{0}'", m12MessageDocumentId));
            }

            // The stored XML is converted back into typed message objects; a null result means the
            // converter could not produce a message, and the call is rejected.
            var m2Message = (MsgHead)this.docConverter.ConvertDocument(XElement.Parse(document.Data));
            if (m2Message == null)
            {
                throw new ArgumentException(string.Format("Cannot find a valid M12 document entity with id '{0}'", m12MessageDocumentId));
            }

            var m12 = m2Message.FindSingleDocument<Soknadssvar>();

            // The reply's RefSoknad must parse as a GUID and equal the M2MessageId stored by
            // RegisterApplication; a draft-keyed application is still found this way because
            // M2MessageId is always set.
            var correspondingApplication =
                db.HelfoApplicationEntities.Where(entity => entity.M2MessageId == Guid.Parse(m12.RefSoknad)).
                    FirstOrDefault();

            if (correspondingApplication == null)
            {
                throw new ArgumentException(string.Format("No application with id '{0}' found. Cannot register answer."
                                                          , m12.RefSoknad));
            }

            // The validity end date is optional and stays null when the decision section is
            // missing.
            DateTime? gyldigTil = null;
            if (m12.VedtaketOmfatter != null)
            {
                gyldigTil = m12.VedtaketOmfatter.GyldigTil;
            }

            var uuid = m12.Svar_ID;

            // The original M2 is reloaded through a separate context so the reply can be mapped
            // back to the drug it answers.
            var applicationMessage = this.GetApplicationMessage(correspondingApplication.Id);
            if (applicationMessage == null)
            {
                throw new ArgumentException(string.Format("Cannot find Document entity with id '{0}'", correspondingApplication.M2DocumentId));
            }

            var m2 = applicationMessage.FindSingleDocument<SoknadHelfo>();
            string refMedId = null;

            // Drugs come from the Soknad3 part first and from the occupational injury part only
            // when Soknad3 has none; nutrition applications leave this null.
            IList<OmsoktLegemiddel> legemiddler = m2.Soknad3?.OmsoktLegemiddel;
            if (legemiddler == null)
            {
                legemiddler = m2.Yrkesskade?.OmsoktLegemiddel;
            }

            replyRefersToItemId = default(Guid?);
            int newVersion = 0;
            if (legemiddler != null)
            {
                // Every drug whose Uuid equals the reply's Svar_ID sets refMedId, so the last
                // match wins. The value is the brand id, falling back to the brand's Varenavn, or
                // the mixture name when there is no brand.
                legemiddler.ToList().ForEach(
                    x =>
                        {
                            if (x.Uuid == uuid)
                            {
                                var legemiddelMerkevare = x.LegemiddelMerkevare;
                                refMedId = legemiddelMerkevare != null
                                               ? !string.IsNullOrWhiteSpace(legemiddelMerkevare.Id) ? legemiddelMerkevare.Id : legemiddelMerkevare.Varenavn
                                               : x.Legemiddelblanding.Navn;
                            }
                        });

                // If the answer doesn't contain an uuid, then use the refmedId method
                var item = correspondingApplication.HelfoApplicationItemEntities.FirstOrDefault(
                        x => (x.SvarId.HasValue && !string.IsNullOrWhiteSpace(uuid) && x.SvarId == Guid.Parse(uuid)) ||
                            (!string.IsNullOrWhiteSpace(x.BrandNameId) && x.BrandNameId == refMedId)
                            || (x.FreeTextMedicationEntity != null && x.FreeTextMedicationEntity.Name == refMedId)
                            || (x.PreparationEntity != null && refMedId != null && refMedId.StartsWith(x.PreparationEntity.Name)));

                // The chosen item is the first one whose SvarId equals Svar_ID, or whose brand id
                // or free-text name equals refMedId, or whose preparation name starts refMedId.
                // For example, a refMedId of "Mix 5 %" matches a preparation named "Mix".
                replyRefersToItemId = item?.Id;

                if (replyRefersToItemId == null)
                {
                    throw new ArgumentException(
                            string.Format(
                                    "No application item with for medication '{0}' is found. Cannot register answer."
                                    , m12.OmsoktVare));
                }

                // Versions count per item: with existing replies for this item at versions 0 and
                // 1, the new reply gets version 2, and the first reply to an item gets 0.
                if (correspondingApplication.HelfoApplicationReplyEntities.Count > 0)
                {
                    IEnumerable<HelfoApplicationReplyEntity> xx =
                        correspondingApplication.HelfoApplicationReplyEntities.Where(
                            x => replyRefersToItemId == x.ApplicationItemId)
                            .Select(x => x);
                    if (xx.Any())
                    {
                        newVersion = xx.Max(x => x.Version) + 1;
                    }
                }
            }
            else if (correspondingApplication.HelfoApplicationReplyEntities.Count > 0)
            {
                // Without a drug list (for example a nutrition application) no item is linked, and
                // the version is counted across all replies of the application.
                newVersion = correspondingApplication.HelfoApplicationReplyEntities.Max(x => x.Version) + 1;
            }

            // The legal basis of the decision is optional and read with null propagation, so a
            // missing section stores null.
            var refHjemmel = m12.VedtaketOmfatter?.RefHjemmel?.V;

            if (createReplyEntities)
            {
                // The reply row reuses the M12 document id as its own id, which is what lets
                // GetReplyDocument and the update branch below find it again.
                db.HelfoApplicationReplyEntities.InsertOnSubmit(new HelfoApplicationReplyEntity()
                {
                    Id = m12MessageDocumentId,
                    ApplicationId = correspondingApplication.Id,
                    DecisionDate = m12.Vedtaksdato.Date,
                    Answer = (m12.Beslutning == null ? null : m12.Beslutning.V)?.FirstOrDefault()
                             ?? ReimbursementDecision.Failed.V.FirstOrDefault(),
                    Justification = m12.Begrunnelse,
                    M12DocumentId = m12MessageDocumentId,
                    ValidUntil = !gyldigTil.HasValue ? (DateTime?)null : gyldigTil.Value.Date,
                    Version = newVersion,
                    RefHjemmel = refHjemmel,
                    ApplicationItemId = replyRefersToItemId
                });
            }
            else
            {
                // In update mode only the item link of an already stored reply is changed;
                // version, answer and dates are left as they were, and a missing reply row is
                // silently ignored.
                var helfoApplicationReplyEntity =
                    db.HelfoApplicationReplyEntities.FirstOrDefault(x => x.Id == m12MessageDocumentId);
                if (helfoApplicationReplyEntity != null)
                {
                    helfoApplicationReplyEntity.ApplicationItemId = replyRefersToItemId;
                }
            }

            // Returns the patient of the matched application so the caller knows whose data
            // changed.
            db.SubmitChanges();
            return correspondingApplication.PatientId;
        }

        /// <summary>
        ///     Registers or updates a manually entered application and its replies.
        /// </summary>
        /// <param name="patientId">
        ///     The patient id.
        /// </param>
        /// <param name="application">
        ///     The application.
        /// </param>
        public void RegisterManualApplication(Guid patientId, HelfoApplication application)
        {
            // This context is used for every read and write below and is submitted once at the
            // end.
            FmDataContext dataContext = this.dataContextProvider.GetNewDataContext();
            
            // An empty id means a new manual application; any other id is treated as an update.
            var insert = application.ApplicationInfo.Id == Guid.Empty;
            Guid applicationId = insert ? SequentialGuid.NewGuid() : application.ApplicationInfo.Id;

            HelfoApplicationEntity helfoApplicationEntity = insert != true
                                                         ? dataContext.HelfoApplicationEntities.FirstOrDefault(
                                                             x => x.Id == applicationId)
                                                         : new HelfoApplicationEntity
                                                               {
                                                                   Id = applicationId, 
                                                                   PatientId = patientId
                                                               };

            // An update whose id no longer exists is turned into an insert under that same id. A
            // row that is found keeps its stored PatientId, because patientId is only applied to
            // new rows.
            if (helfoApplicationEntity == null)
            {
                helfoApplicationEntity = new HelfoApplicationEntity
                                            {
                                                Id = applicationId, 
                                                PatientId = patientId
                                            };
                insert = true;
            }

            helfoApplicationEntity.ApplicantName = application.ApplicationInfo.ApplicantName;
            helfoApplicationEntity.IsManualApplication = true;
            helfoApplicationEntity.RefHjemmel = application.ApplicationInfo.RefHjemmel == null
                                                    ? null
                                                    : application.ApplicationInfo.RefHjemmel.V;
            helfoApplicationEntity.RefKodeV = application.ApplicationInfo.RefKode == null
                                                  ? null
                                                  : application.ApplicationInfo.RefKode.V;
            helfoApplicationEntity.RefKodeS = application.ApplicationInfo.RefKode == null
                                                  ? null
                                                  : application.ApplicationInfo.RefKode.S;

            // A missing HPR id is stored as an empty string, not null.
            helfoApplicationEntity.RequestingDoctorHprId = application.ApplicationInfo.RequestingDoctorHprId
                                                           ?? string.Empty;
            helfoApplicationEntity.Sent = application.ApplicationInfo.Sent;
            // Manual applications never point to an M2 document, so GetApplicationMessage returns
            // null for them.
            helfoApplicationEntity.M2DocumentId = null;
            if (insert)
            {
                dataContext.HelfoApplicationEntities.InsertOnSubmit(helfoApplicationEntity);
            }

            // Old items and replies are both replaced, so the manual form is the whole truth for
            // this application after saving.
            dataContext.HelfoApplicationItemEntities.DeleteAllOnSubmit(
                dataContext.HelfoApplicationItemEntities.Where(entity => entity.HelfoApplicationId == applicationId));

            // A manual application always gets exactly one item, built from the form's ids, with
            // no SvarId.
            var helfoApplicationItemId = AddItem(dataContext, applicationId, application.ApplicationInfo.BrandNameId, application.ApplicationInfo.ProductGroupId, application.ApplicationInfo.FreeTextMedicationId, application.ApplicationInfo.PreparationId);

            // Deleting all replies means the replies from the form replace everything, including
            // any received through M12 for this id.
            dataContext.HelfoApplicationReplyEntities.DeleteAllOnSubmit(
                dataContext.HelfoApplicationReplyEntities.Where(entity => entity.ApplicationId == applicationId));

            // Each manual reply gets a new id, is tied to the single new item and has version 0
            // and no M12 document.
            foreach (Reply reply in application.Reply)
            {
                // The decision code is stored as its first character, falling back to the first
                // character of the failed decision code when the reply has none.
                var helfoApplicationReplyEntity = new HelfoApplicationReplyEntity
                                                     {
                                                         Id = SequentialGuid.NewGuid(), 
                                                         ApplicationId = applicationId, 
                                                         ApplicationItemId = helfoApplicationItemId, 
                                                         DecisionDate = reply.DecisionDate,
                                                         Answer = reply.Answer?.V?.FirstOrDefault()
                                                                  ?? ReimbursementDecision.Failed.V.FirstOrDefault(), 
                                                         Justification = reply.Justification, 
                                                         M12DocumentId = null, 
                                                         ValidUntil = reply.ValidUntil, 
                                                         Version = 0, 
                                                     };
                
                dataContext.HelfoApplicationReplyEntities.InsertOnSubmit(helfoApplicationReplyEntity);
            }

            dataContext.SubmitChanges();
        }

        /// <summary>
        ///     Loads the applications of a patient that are not deleted.
        /// </summary>
        /// <param name="patientId">
        ///     The patient id.
        /// </param>
        /// <returns>
        ///     Returns a list of helfo applications. May also include a reply result, if one such exists.
        /// </returns>
        public IList<HelfoApplication> LoadApplicationsForPatient(Guid patientId)
        {
            // The query is only run when ConvertHelfoApplications enumerates it, and child
            // collections load through this context on demand.
            FmDataContext dataContext = this.dataContextProvider.GetNewDataContext();
            // Soft-deleted applications, as marked by RejectDraftHelfoApplication, are left out
            // here.
            IQueryable<HelfoApplicationEntity> entities =
                dataContext.HelfoApplicationEntities.Where(
                    entity => entity.PatientId == patientId && !entity.isDeleted);

            var converted = this.ConvertHelfoApplications(entities);
            return converted;
        }

        /// <summary>
        ///     Loads a single application.
        /// </summary>
        /// <param name="applicationId">app ID</param>
        /// <returns>
        ///     Returns a helfo applications. May also include a reply result, if one such exists.
        /// </returns>
        public HelfoApplication LoadHelfoApplication(Guid applicationId)
        {
            // Unlike the patient query, this one does not filter on isDeleted, so a soft-deleted
            // application can still be loaded by id.
            FmDataContext dataContext = this.dataContextProvider.GetNewDataContext();
            IQueryable<HelfoApplicationEntity> entities =
                dataContext.HelfoApplicationEntities.Where(
                    entity => entity.Id == applicationId);

            var converted = this.ConvertHelfoApplications(entities);
            // An application with several items converts into several entries, and only the first
            // is returned. That is its first brand-name item if it has one, otherwise the first in
            // the free-text, preparation, product-group order. It returns null when the id is
            // unknown or the application has no items.
            return converted.FirstOrDefault();
        }

        /// <summary>
        /// Soft-deletes by setting the deleted flag, time and user; an unknown id does nothing and
        /// nothing is saved.
        /// </summary>
        public void RejectDraftHelfoApplication(Guid helfoApplicationId, Guid userId)
        {
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                var helfoApplicationEntity =
                    dataContext.HelfoApplicationEntities.Where(entity => entity.Id == helfoApplicationId)
                        .FirstOrDefault();
                if (helfoApplicationEntity != null)
                {
                    helfoApplicationEntity.isDeleted = true;
                    helfoApplicationEntity.DeletedTime = this.clock.Now;
                    helfoApplicationEntity.DeletedBy = userId;
                    dataContext.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Flattens applications into one HelfoApplication per item and id kind: brand-name items
        /// first, then free-text, preparation and product-group items. An application without items
        /// contributes nothing, and an item with two ids set appears twice.
        /// </summary>
        public List<HelfoApplication> ConvertHelfoApplications(IEnumerable<HelfoApplicationEntity> apps)
        {
            var items = new List<HelfoApplication>();
            foreach (var application in apps)
            {
                application.HelfoApplicationItemEntities.Where(x => x.BrandNameId != null)
                        .Select(x => new Tuple<Guid, string>(x.Id, x.BrandNameId))
                        .ToList()
                        .ForEach(x => items.Add(this.GetHelfoApplicationAndReplies(application, x.Item1, x.Item2)));

                application.HelfoApplicationItemEntities.Where(x => x.FreeTextMedicationId.HasValue)
                        .Select(x => new Tuple<Guid, Guid>(x.Id, x.FreeTextMedicationId.Value))
                        .ToList()
                        .ForEach(x => items.Add(this.GetHelfoApplicationAndReplies(application, x.Item1, freetextId: x.Item2)));

                application.HelfoApplicationItemEntities.Where(x => x.PreparationId.HasValue)
                        .Select(x => new Tuple<Guid, Guid>(x.Id, x.PreparationId.Value))
                        .ToList()
                        .ForEach(x => items.Add(this.GetHelfoApplicationAndReplies(application, x.Item1, preparationId: x.Item2)));

                application.HelfoApplicationItemEntities.Where(x => x.ProductGroupId != null)
                        .Select(x => new Tuple<Guid, string>(x.Id, x.ProductGroupId))
                        .ToList()
                        .ForEach(x => items.Add(this.GetHelfoApplicationAndReplies(application, x.Item1, productGroupId: x.Item2)));
            } 

            return items;
        }

        /// <summary>
        /// Builds one HelfoApplication view for a single item: application header, medication
        /// details for brand-name items, and the replies that belong to the item. Older replies are
        /// first attached to items through RegisterApplicationReply.
        /// </summary>
        private HelfoApplication GetHelfoApplicationAndReplies(HelfoApplicationEntity application, Guid applicationItemId, string brandnameId = null, Guid? preparationId = null, Guid? freetextId = null, string productGroupId = null)
        {
            var result = new HelfoApplication()
                    {
                        ApplicationInfo = new ApplicationInfo
                        {
                            Id = application.Id,
                            ApplicationItemId = applicationItemId,
                            ApplicantName = application.ApplicantName,
                            BrandNameId = brandnameId,
                            FreeTextMedicationId = freetextId,
                            PreparationId = preparationId,
                            IsManualApplication = application.IsManualApplication,
                            ProductGroupId = productGroupId,
                            RefHjemmel = application.RefHjemmel == null
                                        ? null
                                        : ReimbursementBasisOfMedicalReasons.FromValue(application.RefHjemmel),
                            RequestingDoctorHprId = application.RequestingDoctorHprId,
                            Sent = application.Sent,
                            RefKode = this.GetRefKode(application.RefKodeV, application.RefKodeS),
                            IsFailed = application.IsFailed
                        }
                    };

            // Medication details come from the brand-name catalogue only; other item kinds get
            // none because FetchMedication returns null for a blank id.
            OppfLegemiddelMerkevare medication = this.FetchMedication(brandnameId);
            if (medication != null)
            {
                result.ApplicationInfo.AtcCode = medication.Legemiddel?.AtcCode();
                result.ApplicationInfo.IsOpioidApplication = medication.Legemiddel?.OpioidSoknad ?? false;
                result.ApplicationInfo.LegemiddelMerkevare = ((XTypedElement)medication.LegemiddelMerkevare).Untyped;
            }

            // The item is looked up by its brand, preparation or free-text id, not by
            // applicationItemId. With two items for the same brand, both views use the first one,
            // and product-group items get no item entity here.
            HelfoApplicationItemEntity helfoApplicationItemEntity = null;
            var hasItem = false;
            if (!string.IsNullOrWhiteSpace(brandnameId))
            {
                helfoApplicationItemEntity =
                        application.HelfoApplicationItemEntities.FirstOrDefault(x => x.BrandNameId == brandnameId);
                hasItem = true;
            }
            else if (preparationId != null)
            {
                helfoApplicationItemEntity =
                        application.HelfoApplicationItemEntities.FirstOrDefault(x => x.PreparationId == preparationId.Value);
                hasItem = true;
            }
            else if (freetextId != null)
            {
                helfoApplicationItemEntity =
                        application.HelfoApplicationItemEntities.FirstOrDefault(x => x.FreeTextMedicationId == freetextId);
                hasItem = true;
            }

            // Migration only runs when an item was found, that item has no replies yet, and the
            // application has at least one reply.
            hasItem = hasItem
                && helfoApplicationItemEntity != null && !helfoApplicationItemEntity.HelfoApplicationReplyEntities.Any()
                && application.HelfoApplicationReplyEntities.Count > 0;

            // Migrationlogic - If the application item has no replies, look for replies linked to the application via an application item and register it on the app item.
            if (hasItem)
            {
                // Each reply with an M12 document is re-registered in update mode, which only
                // resets its ApplicationItemId to the item its Svar_ID or medication matches. That
                // may be another item than this one. Any exception leaves the data as it was and
                // the view continues with the item loaded earlier.
                try
                {
                    var itemId = helfoApplicationItemEntity.Id;
                    application.HelfoApplicationReplyEntities.Where(
                            x => x.M12DocumentId != null).ToList().ForEach(x => this.RegisterApplicationReply(x.M12DocumentId.Value, false));

                    // The item is reloaded through a fresh context because the replies were
                    // updated in other contexts and this entity's reply collection would not show
                    // them.
                    helfoApplicationItemEntity =
                        this.dataContextProvider.GetNewDataContext()
                            .HelfoApplicationItemEntities.FirstOrDefault(x => x.Id == itemId);
                }
                catch
                {
                }
            }

            // Without an item entity (for example product-group items) all of the application's
            // replies are shown.
            var idd = helfoApplicationItemEntity != null
                    ? helfoApplicationItemEntity.HelfoApplicationReplyEntities
                    : application.HelfoApplicationReplyEntities;
            // An item with no replies shows every reply of the application instead, so a view
            // never has no replies while the application has some.
            if (!idd.Any() && application.HelfoApplicationReplyEntities.Any())
            {
                idd = application.HelfoApplicationReplyEntities;
            }

            foreach (var r in idd)
            {
                // The stored answer character is turned back into a decision code, and the reply's
                // RefKode and RefHjemmel columns are mapped to coded values; empty columns give
                // null.
                result.Reply.Add(
                        new Reply
                            {
                                DecisionDate =
                                    r.DecisionDate, 
                                Answer =
                                    ReimbursementDecision.FromValue(
                                        r.Answer.HasValue ? r.Answer.ToString() : null),
                                Justification = r.Justification, ReplyId = r.Id, ValidUntil = r.ValidUntil,
                                Version = r.Version, RefKode =
                                    this.GetRefKode(r.RefKodeV, r.RefKodeS),
                                RefHjemmel =
                                    GetRefHjemmel(r.RefHjemmel)
                            });
            }

            return result;
        }

        /// <summary>
        /// Returns null for a null or empty value instead of passing it to FromValue.
        /// </summary>
        private static CodedValue GetRefHjemmel(string v)
        {
            if (!string.IsNullOrEmpty(v))
            {
                return ReimbursementBasisOfMedicalReasons.FromValue(v);
            }

            return null;
        }
        
        /// <summary>
        /// Returns null unless both value and system are given. It takes the first active refund
        /// group for "Individuell refusjon", and indexing [0] throws if there is none. It then
        /// looks for a code with the same value and system, and otherwise builds one whose display
        /// name is "V (S)", for example "A (B)".
        /// </summary>
        private CodedValue GetRefKode(string v, string s)
        {
            CodedValue result = null;
            if (!string.IsNullOrEmpty(v) && !string.IsNullOrEmpty(s))
            {
                result = (CodedValue)(
                this.refRepository.GetActiveRefusjonsgruppeByGruppeNr("Individuell refusjon").ToList()[0].Refusjonskode.ToList()
                        .Where(code => code.Refusjonskode1.V.Equals(v) && code.Refusjonskode1.S.Equals(s))
                        .Select(code => code.Refusjonskode1)
                        .FirstOrDefault());
                    if (result == null)
                    {
                        result = new CodedValue() { V = v, S = s, DN = $"{v} ({s})" };
                    }
                }

            return result;
        }

        /// <summary>
        ///     Gets the doctors application message.
        /// </summary>
        /// <param name="helfoApplicationId">
        ///     The app ID.
        /// </param>
        /// <returns>
        ///     Returns the <see cref="MsgHead" />.
        /// </returns>
        public MsgHead GetApplicationMessage(Guid helfoApplicationId)
        {
            // Manual applications have no M2DocumentId and therefore never match the join below.
            var dataContext = this.dataContextProvider.GetNewDataContext();
            // Joins the application to its document through M2DocumentId; an unknown application
            // or a missing document row gives null.
            var applicationDocument = (from entity in dataContext.HelfoApplicationEntities
                            from document in dataContext.DocumentEntities
                            where entity.Id == helfoApplicationId && document.Id == entity.M2DocumentId
                            select document).FirstOrDefault();
            // The stored XML is parsed and converted back into a typed message.
            if (applicationDocument != null)
            {
                var doc = XElement.Parse(applicationDocument.Data);
                return (MsgHead)this.docConverter.ConvertDocument(doc);
            }

            return null;
        }

        /// <summary>
        ///     Gets the helfo reply message.
        /// </summary>
        /// <param name="helfoReplyId">
        ///     The reply ID.
        /// </param>
        /// <returns>
        ///     Returns the <see cref="MsgHead" />.
        /// </returns>
        public MsgHead GetReplyDocument(Guid helfoReplyId)
        {
            // A separate context is opened; the result does not depend on any caller's context.
            var dataContext = this.dataContextProvider.GetNewDataContext();
            // Joins the reply to its M12 document; manual replies have a null M12DocumentId and so
            // return null.
            var document = (from appReply in dataContext.HelfoApplicationReplyEntities
                            from m12Document in dataContext.DocumentEntities
                            where m12Document.Id == appReply.M12DocumentId && appReply.Id == helfoReplyId
                            select m12Document).FirstOrDefault();
            if (document != null)
            {
                var doc = XElement.Parse(document.Data);
                return (MsgHead)this.docConverter.ConvertDocument(doc);
            }

            return null;
        }

        /// <summary>
        /// Looks up the brand-name catalogue entry by its Id field, skipping the lookup for a null
        /// or blank id.
        /// </summary>
        private OppfLegemiddelMerkevare FetchMedication(string brandNameId)
        {
            return string.IsNullOrWhiteSpace(brandNameId) 
                ? null 
                : this.oppfLegemiddelMerkevareLinkRepository.GetSingle("Id", brandNameId);
        }

        #endregion

        /// <summary>
        /// Supplies a new data context on every request; contexts are never shared between methods.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;

        /// <summary>
        /// Used only by GetRefKode to resolve refund codes from the individual refund group.
        /// </summary>
        private readonly IRefusjonRepository refRepository;

        private readonly IRootDocumentConverter docConverter;

        private readonly IClock clock;

        /// <summary>
        /// Catalogue of brand-name medications, read by FetchMedication for ATC code, opioid flag
        /// and brand XML.
        /// </summary>
        private readonly IFestRecordRepository<OppfLegemiddelMerkevare> oppfLegemiddelMerkevareLinkRepository;
    }
}
