/*
 * Builds list rows for a patient's reimbursement applications. It combines HELFO applications
 * stored by the HELFO repository with SLV applications derived from prescriptions (VibItems), and
 * it also fetches stored application messages together with their replies. HELFO applications pass
 * through ConvertToApplicationListItems, which batches the brand name and product group lookups
 * before resolving each row's medication name. SLV rows are built per prescription by
 * CreateSlvApplicationListItem, using a LibViewer over that prescription. The document getters
 * return null when no main message is found, rather than an empty result.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Viewer;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using System;
using System.Collections.Generic;
using System.Linq;
using VALMEBEX.Common.DataModel.Viewer;
using FM.Common.DataModel.M12.V2017_12_01;
using FM.Common.DataModel.M15.V2006_07_01;

namespace FM.Core.Businesslogic
{
    public class ApplicationListItemLoader : IApplicationListItemLoader
    {
        private readonly IHelfoApplicationRepository helfoAppRepo;
        private readonly ILegemiddelRepository legemiddelRepo;
        private readonly IProductGroupRepository prodGroupRepo;
        private readonly IVibItemRepository vibItemRepo;

        private readonly IFreeTextMedicationRepository freeTextRepo;
        private readonly IPreparationRepository preparationRepository;

        public ApplicationListItemLoader(IHelfoApplicationRepository helfoAppRepo, ILegemiddelRepository legemiddelRepo, IProductGroupRepository prodGroupRepo, IVibItemRepository vibItemRepo, IFreeTextMedicationRepository freeTextRepo, IPreparationRepository preparationRepository)
        {
            this.helfoAppRepo = helfoAppRepo;
            this.legemiddelRepo = legemiddelRepo;
            this.prodGroupRepo = prodGroupRepo;
            this.vibItemRepo = vibItemRepo;
            this.freeTextRepo = freeTextRepo;
            this.preparationRepository = preparationRepository;
        }

        /// <summary>
        /// HELFO rows come first and SLV rows follow; the combined list is not sorted.
        /// </summary>
        public IList<ApplicationListItem> LoadApplicationsForPatient(Guid patientId)
        {
            var applications = new List<ApplicationListItem>();
            applications.AddRange(GetHelfoApps(patientId));
            applications.AddRange(GetSlvApps(patientId));

            return applications;
        }

        /// <summary>
        /// Wraps the single application in a list so it can reuse the batch converter. Returns null
        /// when the repository finds nothing.
        /// </summary>
        public ApplicationListItem LoadHelfoApplication(Guid applicationId)
        {
            var helfoApp = helfoAppRepo.LoadHelfoApplication(applicationId);

            if (helfoApp != null)
            {
                return ConvertToApplicationListItems(new List<HelfoApplication> { helfoApp }).FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Each stored reply message is reduced to its single Soknadssvar document. Item2 is
        /// enumerated whenever the tuple exists, so it must not be null. A missing application
        /// message (Item1) yields null even if replies were found.
        /// </summary>
        public Tuple<MsgHead, IList<Soknadssvar>> GetHelfoApplicationDocument(Guid helfoApplicationId, Guid helfoApplicationItemId)
        {
            var applicationTuple = helfoAppRepo.GetApplicationDocumentAndReplies(helfoApplicationId, helfoApplicationItemId);

            var replies = new List<Soknadssvar>();
            if (applicationTuple != null)
            {
                replies.AddRange(applicationTuple.Item2.Select(x => x.FindSingleDocument<Soknadssvar>()));
            }

            if (applicationTuple == null || applicationTuple.Item1 == null)
            {
                return null;
            }

            return new Tuple<MsgHead, IList<Soknadssvar>>(applicationTuple.Item1, replies);
        }

        /// <summary>
        /// The prescription's converted message is used as the application document, and each M15
        /// item contributes its SvarSlv as a reply. The result is null when the prescription is
        /// missing or has no converted message.
        /// </summary>
        public Tuple<MsgHead, IList<SvarSLV>> GetSlvApplicationDocument(Guid prescriptionId)
        {
            var vibItem = vibItemRepo.LoadVibItemById(prescriptionId, false, false, true);

            MsgHead msgHead = null;
            IList<SvarSLV> replies = new List<SvarSLV>();

            if (vibItem != null)
            {
                msgHead = vibItem.M1ConvertedClone;
                replies = vibItem.M15Item.Select(x => x.SvarSlv).ToList();
            }

            if (msgHead == null)
            {
                return null;
            }

            return new Tuple<MsgHead, IList<SvarSLV>>(msgHead, replies);
        }

        public MsgHead GetHelfoApplicationMessage(Guid helfoApplicationId)
        {
            return helfoAppRepo.GetApplicationMessage(helfoApplicationId);
        }

        /// <summary>
        /// Prescriptions that CreateSlvApplicationListItem rejects (null result) are left out of
        /// the list.
        /// </summary>
        private IEnumerable<ApplicationListItem> GetSlvApps(Guid patientId)
        {
            var applications = vibItemRepo.LoadVibItemHavingSlvApplicationForPatient(patientId);
            var items = new List<ApplicationListItem>();

            foreach(var vibItem in applications)
            {
                var item = CreateSlvApplicationListItem(vibItem);

                if (item != null)
                {
                    items.Add(item);
                }
            }

            return items;
        }

        /// <summary>
        /// Returns null when the prescription has no ReseptDokLegemiddel, or when the viewer
        /// reports neither HasLegemiddelUtenMt nor an SLV application type.
        /// </summary>
        private static ApplicationListItem CreateSlvApplicationListItem(VibItem vibItem)
        {
            ApplicationListItem slvApp = null;

            if (vibItem.Prescription.ReseptDokLegemiddel != null)
            {
                var viewer = new LibViewer(vibItem);

                if (viewer.HasLegemiddelUtenMt || HasSlvApplication(viewer))
                {
                    CodedString status = null;
                    // The generation date of the converted message is the fallback date. A
                    // recorded SlvApplicationStatus replaces both that date and the status;
                    // otherwise the status stays null.
                    var statusDate = vibItem.M1ConvertedClone.MsgInfo.GenDate;

                    if (vibItem.SlvApplicationStatus != null)
                    {
                        status = vibItem.SlvApplicationStatus.Status;
                        statusDate = vibItem.SlvApplicationStatus.StatusDate;
                    }

                    slvApp = new SlvApplicationListItem(status, vibItem.Id, viewer.NavnFormStyrke, statusDate);
                }
            }

            return slvApp;
        }

        /// <summary>
        /// True only when the application type is PharmacyDecides or MustApply; any other type, or
        /// none, gives false.
        /// </summary>
        private static bool HasSlvApplication(LibViewer viewer)
        {
            return viewer.LegemiddelCopy.SoknadsTypeSlv != null && 
                (viewer.LegemiddelCopy.SoknadsTypeSlv == CodingSystems.Soknadstype.PharmacyDecides || 
                viewer.LegemiddelCopy.SoknadsTypeSlv == CodingSystems.Soknadstype.MustApply);
        }

        private IEnumerable<ApplicationListItem> GetHelfoApps(Guid patientId)
        {
            var helfoApps = GetHelfoApplicationsForPatient(patientId);
            return ConvertToApplicationListItems(helfoApps);
        }

        /// <summary>
        /// Empty input returns an empty list without calling any repository. Brand and product
        /// group lookups are made once per batch instead of once per application. Brand ids are
        /// deduplicated and whitespace-only ids are skipped; product group ids only skip null or
        /// empty values and are not deduplicated.
        /// </summary>
        private IEnumerable<ApplicationListItem> ConvertToApplicationListItems(IList<HelfoApplication> helfoApps)
        {
            var returnValues = new List<ApplicationListItem>();

            if (helfoApps.Any())
            {
                var brandIds = helfoApps.Where(app => !string.IsNullOrWhiteSpace(app.ApplicationInfo.BrandNameId)).Select(app => app.ApplicationInfo.BrandNameId).Distinct().ToList();
                List<OppfLegemiddelMerkevare> legemiddelMerkevarer = brandIds.Any() ? legemiddelRepo.GetLegemiddelMerkevare(brandIds).ToList() : new List<OppfLegemiddelMerkevare>();

                var productGroupIds = helfoApps.Where(app => !string.IsNullOrEmpty(app.ApplicationInfo.ProductGroupId)).Select(app => app.ApplicationInfo.ProductGroupId).ToList();
                List<ProductGroupNode> productGroupNodes = productGroupIds.Any() ? prodGroupRepo.GetNodesByCodes(productGroupIds).ToList() : new List<ProductGroupNode>();

                foreach (var helfoApp in helfoApps)
                {
                    var appInfo = helfoApp.ApplicationInfo;
                    var decisionDate = appInfo.Sent;
                    var medicationName = string.Empty;
                    var justification = string.Empty;
                    // Until a reply exists, a row shows the sent date, a Rejected decision, no
                    // validity date, no justification and hasAnswer false.
                    var decision = CodingSystems.ReimbursementDecision.Rejected;
                    DateTime? validUntil = null;
                    var hasAnswer = false;

                    // The most recent reply, when present, supplies the decision, its date, the
                    // validity date and the justification.
                    var mostRecentReply = helfoApp.GetMostRecentReply();
                    if (mostRecentReply != null)
                    {
                        decisionDate = mostRecentReply.DecisionDate;
                        decision = mostRecentReply.Answer;
                        validUntil = mostRecentReply.ValidUntil;
                        justification = mostRecentReply.Justification;
                        hasAnswer = true;
                    }

                    // Medication name sources are applied in order, and each later match
                    // overwrites the earlier one: brand name, then product group text, then
                    // free-text medication, then preparation. For example, an application with
                    // both a brand id and a preparation id shows the preparation name. When no
                    // source matches, the name stays empty.
                    if (!string.IsNullOrWhiteSpace(appInfo.BrandNameId))
                    {
                        var legemiddelMerkevare = legemiddelMerkevarer.FirstOrDefault(x => x.LegemiddelMerkevare.Id == appInfo.BrandNameId);

                        if (legemiddelMerkevare != null)
                        {
                            medicationName = legemiddelMerkevare.LegemiddelMerkevare.Varenavn;
                        }
                    }

                    if (!string.IsNullOrEmpty(appInfo.ProductGroupId))
                    {
                        var prodNode = productGroupNodes.FirstOrDefault(x => x.Code == appInfo.ProductGroupId);
                        if (prodNode != null)
                        {
                            medicationName = prodNode.Text;
                        }
                    }

                    // Free-text medications and preparations are loaded with one repository call
                    // per application, not batched like brands and product groups.
                    if (appInfo.FreeTextMedicationId != null)
                    {
                        var freetextmedication = freeTextRepo.LoadFreeTextMedication(appInfo.FreeTextMedicationId.Value);

                        if (freetextmedication != null)
                        {
                            medicationName = freetextmedication.Name;
                        }
                    }

                    if (appInfo.PreparationId != null)
                    {
                        var preparation = preparationRepository.Load(appInfo.PreparationId.Value);

                        if (preparation != null)
                        {
                            medicationName = preparation.Name;
                        }
                    }

                    // Manual applications use a separate row type that also carries the applicant
                    // name and the reply justification.
                    if (appInfo.IsManualApplication)
                    {
                        returnValues.Add(new ManualHelfoApplicationListItem(appInfo.Id, medicationName, decisionDate, 
                            decision, validUntil, hasAnswer, appInfo.BrandNameId, appInfo.FreeTextMedicationId, 
                            appInfo.PreparationId, appInfo.ProductGroupId, appInfo.RefHjemmel, appInfo.ApplicantName, 
                            appInfo.RefKode, appInfo.ApplicationItemId, appInfo.RequestingDoctorHprId, 
                            appInfo.IsFailed, justification));
                    }
                    else
                    {
                        returnValues.Add(new HelfoApplicationListItem(appInfo.Id, medicationName, decisionDate, decision, 
                            validUntil, hasAnswer, appInfo.BrandNameId, appInfo.FreeTextMedicationId, appInfo.PreparationId, 
                            appInfo.ProductGroupId, appInfo.RefHjemmel, appInfo.RefKode, appInfo.ApplicationItemId, 
                            appInfo.RequestingDoctorHprId, appInfo.IsFailed));
                    }
                }
            }

            return returnValues;
        }

        /// <summary>
        /// Also the source that GetHelfoApps converts into rows.
        /// </summary>
        public IList<HelfoApplication> GetHelfoApplicationsForPatient(Guid patientId)
        {
            return helfoAppRepo.LoadApplicationsForPatient(patientId);
        }

        /// <summary>
        /// Retrieves the contents of a stored HELFO reply
        /// </summary>
        public Soknadssvar GetHelfoReplyDocument(Guid helfoReplyId)
        {
            // Returns null when no stored reply is found for the id.
            return this.helfoAppRepo.GetReplyDocument(helfoReplyId)?.FindSingleDocument<Soknadssvar>();
        }
    }
}
