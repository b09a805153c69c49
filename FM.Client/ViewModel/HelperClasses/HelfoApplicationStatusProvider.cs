/*
 * Builds reimbursement status rows for a prescribed medication under reimbursement basis 3a or 3b.
 * GetStatus and GetRelatedMedicationsWithValidApplication both check the basis and then call
 * GetApplications. GetApplications wraps the supplied applications in a HelfoApplicationsViewer
 * and picks the valid ones, either by free-text medication id or by the brand names related to the
 * medication. Related brand names come from the caller or, when none are passed, from
 * FetchRelatedMedication through the medication service. Each match is a tuple of status,
 * application and matched brand name; GetStatus turns these tuples into localized rows, while the
 * other method keeps only the brand names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Common.DataModel.M30;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Describes a helfo application and the status of that application
    /// </summary>
    public class HelfoApplicationStatus
    {
        public bool Expired { get; set; }
        public bool IsSent { get; set; }
        public bool IsManualApplication { get; set; }
        public String Status { get; set; }
        /// <summary>
        /// Raw status from the viewer; Status holds the localized text that GetStatus derives from
        /// it.
        /// </summary>
        public HelfoApplicationsViewer.HelfoApplicationStatus StatusCode { get; set; }
        public CodedValue RefKode { get; set; }
        public CodedValue RefHjemmel { get; set; }
        /// <summary>
        /// Set by GetStatus: true when the application's legal basis is 2, or when it is 3a and the
        /// status is SentAndApproved.
        /// </summary>
        public bool IncludeRefKodeInM1 { get; set; }
        public Guid? ApplicationId { get; set; }
    }

    public interface IHelfoApplicationStatusProvider
    {
        IList<HelfoApplicationStatus> GetStatus(ILegemiddel medication, Guid? freeTextMedicationId,
                                                CodedValue reimbursmentBasis,
                                                IList<HelfoApplication> helfoApplications,
                                                IList<LegemiddelMerkevare> relatedMedication = null);
        System.Collections.Generic.List<LegemiddelMerkevare> GetRelatedMedicationsWithValidApplication(ILegemiddel medication, Guid? freeTextMedicationId,
                                            CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications);
    }

    public class HelfoApplicationStatusProvider : IHelfoApplicationStatusProvider
    {
        /// <summary>
        /// Passed to the viewer and to the application's reply and code lookups, so activity and
        /// validity are judged at this clock's time.
        /// </summary>
        private readonly IClock clock;
        private readonly IMedicationService medicationService;

        public HelfoApplicationStatusProvider(IClock clock, IMedicationService medicationService)
        {
            this.clock = clock;
            this.medicationService = medicationService;
        }

        public IList<HelfoApplicationStatus> GetStatus(ILegemiddel medication, Guid? freeTextMedicationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<LegemiddelMerkevare> relatedMedication = null)
        {
            // Only 3a and 3b are accepted; any other basis throws before any application is looked
            // up.
            if (reimbursmentBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3A && reimbursmentBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3B)
                throw new ArgumentException("Must be set to either 3a or 3b", "reimbursmentBasis");
            var I18Nproperties = FM.Client.ViewModel.I18NProperties.Instance;
            var statuses = new List<HelfoApplicationStatus>();

            foreach (var applicationInfo in GetApplications(medication, freeTextMedicationId, reimbursmentBasis, helfoApplications, relatedMedication))
            {
               var status = applicationInfo.Item1;
               var application = applicationInfo.Item2;
                // Each tuple yields exactly one row, so the result keeps the count and order of
                // GetApplications' list. The defaults describe an unregistered, unsent
                // application.
                var manualEntry = new HelfoApplicationStatus
                    {
                        Expired = false,
                        IsSent = false,
                        IsManualApplication = false,
                        Status = I18Nproperties.S15ApplicationNotRegistered,
                        StatusCode = status
                    };

                switch (status)
                {
                    case HelfoApplicationsViewer.HelfoApplicationStatus.SentAndApproved:
                        // The approval text carries the decision date of the reply that is active
                        // at the clock's time; with no active reply, an empty string is passed in
                        // place of the date.
                        var reply = application.GetActiveReply(clock);
                        manualEntry.Status = I18Nproperties.S15ApplicationApproved(reply==null?"":I18Nproperties.ShortDate(reply.DecisionDate));
                        break;
                    case HelfoApplicationsViewer.HelfoApplicationStatus.SentNoReply:
                        manualEntry.Status = I18Nproperties.S15ApplicationRegistered;
                        manualEntry.IsSent = true;
                        break;
                    // Any other status gets the not-registered text, which the initializer has
                    // already set.
                    default:
                        manualEntry.Status = I18Nproperties.S15ApplicationNotRegistered;
                        break;
                }
                // When the tuple has no application, the id, codes and manual flag keep their
                // defaults.
                if (application != null)
                {
                    manualEntry.IsManualApplication = application.ApplicationInfo.IsManualApplication;
                    manualEntry.ApplicationId = application.ApplicationInfo.Id;
                    // For example, a 3a application that is SentAndApproved sets the flag, the
                    // same 3a application with SentNoReply does not, and a basis-2 application
                    // sets it whatever its status.
                    manualEntry.IncludeRefKodeInM1 = application.GetRefHjemmel(clock) == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis2 || (application.GetRefHjemmel(clock) == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3A && status == HelfoApplicationsViewer.HelfoApplicationStatus.SentAndApproved);
                    manualEntry.RefKode = application.GetRefKode(clock);
                    manualEntry.RefHjemmel = application.GetRefHjemmel(clock);
                }
                statuses.Add(manualEntry);
            }

            return statuses;
        }

        public List<LegemiddelMerkevare> GetRelatedMedicationsWithValidApplication(ILegemiddel medication, Guid? freeTextMedicationId,
                                                          CodedValue reimbursmentBasis,
                                                          IList<HelfoApplication> helfoApplications)
        {

            if (reimbursmentBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3A && reimbursmentBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3B)
                throw new ArgumentException("Must be set to either 3a or 3b", "reimbursmentBasis");

            // Passing null for the related medication makes GetApplications fetch it through the
            // service. On the free-text path every third item is null, so the list holds one null
            // for each valid application.
            return
                GetApplications(medication, freeTextMedicationId, reimbursmentBasis, helfoApplications, null)
                    .Select(app => app.Item3).ToList();

        }

        /// <summary>
        /// Yields an empty list when there are no valid applications or no related brand names. The
        /// free-text path ignores medication and relatedMedication entirely.
        /// </summary>
        private IEnumerable<Tuple<HelfoApplicationsViewer.HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>> GetApplications(ILegemiddel medication, Guid? freeTextMedicationId,
                                                          CodedValue reimbursmentBasis,
                                                          IList<HelfoApplication> helfoApplications,  IList<LegemiddelMerkevare> relatedMedication)
        {
            var applications = new List<Tuple<HelfoApplicationsViewer.HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>>();
            var helfoApplicationsViewer = new HelfoApplicationsViewer(helfoApplications, clock);

            if (freeTextMedicationId != null)
            {
                // Free-text applications have no brand name, so the third tuple item is null.
                applications = helfoApplicationsViewer.GetValidHelfoApplicationsForFreeText(freeTextMedicationId.Value,
                                                 reimbursmentBasis)
                                                  .Select(app => new Tuple<HelfoApplicationsViewer.HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>(app.Item1, app.Item2, null))
                                                  .ToList();
            }
            else
            {
                // A supplied list takes precedence over the service lookup even when it is empty,
                // and an empty list yields no applications.
                var medications = relatedMedication == null ? FetchRelatedMedication(medication) : relatedMedication.ToList();
                if (medications.Any())
                {
                    var ids = medications.Select(x => x.Id);
                    foreach (var app in helfoApplicationsViewer.GetValidHelfoApplicationsForBrandnames(ids, reimbursmentBasis))
                    {
                        // Local copy so that the lambda below uses this iteration's application.
                        var app1 = app;
                        // The application's brand name id is matched against the candidates; with
                        // duplicates the first one wins, and no match leaves the brand name null.
                        var validApplication = medications.Where(m => m.Id == app1.Item2.ApplicationInfo.BrandNameId).FirstOrDefault();
                        applications.Add(new Tuple<HelfoApplicationsViewer.HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>(app.Item1, app.Item2, validApplication));
                    }
                }
            }
            return applications;
        }

        /// <summary>
        /// Expands the medication into the brand names the service links to it. A brand name is
        /// looked up by its own id. A package is looked up by its item number, then each resulting
        /// brand name by its id. An active-substance entry is looked up by its id.
        /// </summary>
        private IList<LegemiddelMerkevare> FetchRelatedMedication(ILegemiddel medication)
        {
            var equalMedications = new List<LegemiddelMerkevare>();
            if (medication is LegemiddelMerkevare)
            {
                var legemiddelMerkevare = medication as LegemiddelMerkevare;
                equalMedications.AddRange(medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(legemiddelMerkevare.Id).Select(x => x.LegemiddelMerkevare));
            }
            else if (medication is Legemiddelpakning)
            {
                var legemiddelpakning = medication as Legemiddelpakning;
                var brandnames = medicationService.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(legemiddelpakning.Varenr).Select(x => x.LegemiddelMerkevare);
                foreach (var brandname in brandnames)
                {
                    // Results from several brand names are appended as they are, so the same brand
                    // name can appear more than once.
                    equalMedications.AddRange(medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(brandname.Id).Select(x => x.LegemiddelMerkevare));
                }
            }
            else if (medication is LegemiddelVirkestoff)
            {
                var legemiddelVirkestoff = medication as LegemiddelVirkestoff;
                equalMedications.AddRange(medicationService.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(legemiddelVirkestoff.Id).Select(x => x.LegemiddelMerkevare));
            }
            else
            {
                // Any other type throws; a null medication fails at the GetType call instead.
                throw new ArgumentException(string.Format("medication must be either LegemiddelMerkevare, Legemiddelpakning, LegemiddelVirkestoff or Free text medication, but was '{0}'", medication.GetType()), "medication");
            }

            return equalMedications;
        }
    }
}
