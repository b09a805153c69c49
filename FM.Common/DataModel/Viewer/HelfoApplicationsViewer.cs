/*
 * Answers questions about reimbursement applications held in an in-memory list of HelfoApplication
 * records. Most queries build a predicate, run it through GetMatchingAppsCorrectlyOrdered so the
 * highest Sent value comes first, and turn each match into a status/application pair with
 * GetStatusForMatchingApp. The predicates match by brand name, preparation, free-text medication,
 * nutrition product group, ATC code or opioid flag, and most can be narrowed by a
 * refusjonsHjemmel. "Latest" queries keep only the first match and fall back to (None, null),
 * while "Valid" queries drop Expired and Rejected results. The injected clock supplies today's
 * date for expiry checks and is handed to GetRefHjemmel whenever hjemmel values are compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Framework;

namespace FM.Common.DataModel.Viewer
{
    public class HelfoApplicationsViewer
    {
        /// <summary>
        /// Holds the caller's list reference rather than a copy, so items the caller adds or
        /// removes later are seen by every subsequent query; the list is only read here.
        /// </summary>
        private readonly IList<HelfoApplication> helfoApps;
        /// <summary>
        /// Source of the current date, used both for the Granted/Expired cut-off and as input to
        /// GetRefHjemmel, so results can change from one day to the next for the same list.
        /// </summary>
        private readonly IClock clock;

        public HelfoApplicationsViewer(IList<HelfoApplication> helfoApplications, IClock clock)
        {
            helfoApps = helfoApplications;
            this.clock = clock;
        }

        public HelfoApplication GetApplication(Guid applicationId)
        {
            // Returns the first hit in list order, not by Sent, and null when the id is absent.
            return helfoApps.FirstOrDefault(x => x.ApplicationInfo.Id == applicationId);
        }

        public Tuple<HelfoApplicationStatus, HelfoApplication> GetApplicationAndStatusById(Guid applicationId)
        {
            // Default result when nothing matches, so callers always get a tuple and test Item2
            // for null instead of the tuple itself.
            Tuple<HelfoApplicationStatus, HelfoApplication> helfoStatus = new Tuple<HelfoApplicationStatus, HelfoApplication>(HelfoApplicationStatus.None, null);
            HelfoApplication matchedApp = helfoApps.FirstOrDefault(x => x.ApplicationInfo.Id == applicationId);
            if (matchedApp != null)
            {
                helfoStatus = GetStatusForMatchingApp(matchedApp);
            }

            return helfoStatus;
        }

        public Tuple<HelfoApplicationStatus, HelfoApplication> GetHelfoStatusForNutrition(string nutritionGroupId, CodedValue refHjemmel)
        {
            Tuple<HelfoApplicationStatus, HelfoApplication> helfoStatus = new Tuple<HelfoApplicationStatus, HelfoApplication>(HelfoApplicationStatus.None, null);
            // Matches by product group prefix (see GetNutritionMatchFunc); only the application
            // with the highest Sent value among matches is evaluated.
            HelfoApplication matchMe = GetMatchingApp(GetNutritionMatchFunc(nutritionGroupId, refHjemmel));
            if (matchMe != null)
            {
                helfoStatus = GetStatusForMatchingApp(matchMe);
            }

            return helfoStatus;
        }

        /// <summary>
        /// A null refusjonsHjemmel means any hjemmel is accepted; otherwise the application's
        /// hjemmel for today must equal it.
        /// </summary>
        public Tuple<HelfoApplicationStatus, HelfoApplication> GetLatestHelfoApplicationForBrandname(string brandNameId, CodedValue refusjonsHjemmel)
        {
            Tuple<HelfoApplicationStatus, HelfoApplication> helfoStatus = new Tuple<HelfoApplicationStatus, HelfoApplication>(HelfoApplicationStatus.None, null);
            HelfoApplication matchedApp = GetMatchingApp(GetBrandNameMatchFunc(brandNameId, refusjonsHjemmel));
            if (matchedApp != null)
            {
                helfoStatus = GetStatusForMatchingApp(matchedApp);
            }

            return helfoStatus;
        }

        /// <summary>
        /// Every match for the free-text medication is evaluated, highest Sent first, and only
        /// Expired and Rejected ones are filtered out, so Draft, Sent and Granted remain.
        /// </summary>
        public IList<Tuple<HelfoApplicationStatus, HelfoApplication>> GetValidHelfoApplicationsForFreeText(Guid freeTextMedId, CodedValue refusjonsHjemmel)
        {
            return GetMatchingAppsCorrectlyOrdered(GetFreeTextMedMatchFunc(freeTextMedId, refusjonsHjemmel))
                .Select(app => new { app, x = GetStatusForMatchingApp(app) })
                .Where(a => a.x.Item1 != HelfoApplicationStatus.Expired && a.x.Item1 != HelfoApplicationStatus.Rejected)
                .Select(a => a.x).ToList();
        }


        public IList<Tuple<HelfoApplicationStatus, HelfoApplication>> GetValidHelfoApplicationsForPreparation(Guid preparationId, CodedValue refusjonsHjemmel)
        {
            // Passing true for returnAll makes the predicate skip the preparation id comparison,
            // so preparationId plays no part here and the result is every application whose
            // hjemmel passes the filter (all of them when refusjonsHjemmel is null).
            return GetMatchingAppsCorrectlyOrdered(GetPreparationMatchFunc(preparationId, refusjonsHjemmel, true))
                .Select(app => new { app, x = GetStatusForMatchingApp(app) })
                .Where(a => a.x.Item1 != HelfoApplicationStatus.Expired && a.x.Item1 != HelfoApplicationStatus.Rejected)
                .Select(a => a.x).ToList();
        }


        public Tuple<HelfoApplicationStatus, HelfoApplication> GetLatestHelfoApplicationForFreeText(Guid freeTextMedId, CodedValue refusjonsHjemmel)
        {
            Tuple<HelfoApplicationStatus, HelfoApplication> helfoStatus = new Tuple<HelfoApplicationStatus, HelfoApplication>(HelfoApplicationStatus.None, null);
            HelfoApplication matchedApp = GetMatchingApp(GetFreeTextMedMatchFunc(freeTextMedId, refusjonsHjemmel));
            if (matchedApp != null)
            {
                helfoStatus = GetStatusForMatchingApp(matchedApp);
            }

            return helfoStatus;
        }

        public Tuple<HelfoApplicationStatus, HelfoApplication> GetLatestHelfoApplicationForPreparation(Guid preparationId, CodedValue refusjonsHjemmel)
        {
            Tuple<HelfoApplicationStatus, HelfoApplication> helfoStatus = new Tuple<HelfoApplicationStatus, HelfoApplication>(HelfoApplicationStatus.None, null);
            // Here returnAll is false, so PreparationId must equal preparationId.
            HelfoApplication matchedApp = GetMatchingApp(GetPreparationMatchFunc(preparationId, refusjonsHjemmel, false));
            if (matchedApp != null)
            {
                helfoStatus = GetStatusForMatchingApp(matchedApp);
            }

            return helfoStatus;
        }

        public Tuple<HelfoApplicationStatus, HelfoApplication> GetLatestHelfoApplicationForBrandnames(IEnumerable<string> brandNameIds, CodedValue refusjonsHjemmel)
        {
            // Null or empty input throws rather than returning (None, null), unlike the single-id
            // overloads.
            if (brandNameIds == null || !brandNameIds.Any())
            {
                throw new ArgumentException("Must specify a non empty list of brandname ids.", nameof(brandNameIds));
            }

            // Takes the latest match per brand id, discards ids with no match, then keeps the one
            // with the highest Sent; for example ids A and B whose latest apps have Sent values s1
            // < s2 yield B's result.
            return brandNameIds.Select(x => GetLatestHelfoApplicationForBrandname(x, refusjonsHjemmel))
                .Where(item => item.Item2 != null)
                .OrderByDescending(item => item.Item2.ApplicationInfo.Sent)
                .FirstOrDefault() ?? new Tuple<HelfoApplicationStatus, HelfoApplication>(HelfoApplicationStatus.None, null);
        }

        public IList<Tuple<HelfoApplicationStatus, HelfoApplication>> GetValidHelfoApplicationsForBrandnames(IEnumerable<string> brandNameIds, CodedValue refusjonsHjemmel)
        {
            if (brandNameIds == null || !brandNameIds.Any())
            {
                throw new ArgumentException("Must specify a non empty list of brandname ids.", nameof(brandNameIds));
            }

            // Collects matches from every brand id; an id listed twice adds the same applications
            // twice, and those duplicates stay in the result.
            List<HelfoApplication> matchedApapps = new List<HelfoApplication>();
            foreach (var brandNameId in brandNameIds)
            {
                matchedApapps.AddRange(GetMatchingAppsCorrectlyOrdered(GetBrandNameMatchFunc(brandNameId, refusjonsHjemmel)));
            }

            // Re-sorts the combined list by Sent, because each per-id batch was only ordered
            // within itself.
            return matchedApapps.Select(app => new { app, x = GetStatusForMatchingApp(app) })
                .Where(a => a.x.Item1 != HelfoApplicationStatus.Expired && a.x.Item1 != HelfoApplicationStatus.Rejected)
                .OrderByDescending(a => a.x.Item2.ApplicationInfo.Sent)
                .Select(a => a.x).ToList();

        }



        public IList<Tuple<HelfoApplicationStatus, HelfoApplication>> GetValidHelfoApplicationsForAtcCodes(string atcCode, int atcLevelMatching, CodedValue refusjonHjemmel)
        {
            // Only null throws; an empty or whitespace code passes this check but matches nothing
            // in GetAtcCodeMatchFunc, giving an empty list.
            if (atcCode == null)
            {
                throw new ArgumentException("Must specify an atc code.", nameof(atcCode));
            }

            List<HelfoApplication> matchedApapps = new List<HelfoApplication>();
            // atcLevelMatching must not be negative, since Substring is then called with a
            // negative length and throws.
            matchedApapps.AddRange(GetMatchingAppsCorrectlyOrdered(GetAtcCodeMatchFunc(atcCode, atcLevelMatching, refusjonHjemmel)));

            return matchedApapps.Select(app => new { app, x = GetStatusForMatchingApp(app) })
                .Where(a => a.x.Item1 != HelfoApplicationStatus.Expired && a.x.Item1 != HelfoApplicationStatus.Rejected)
                .OrderByDescending(a => a.x.Item2.ApplicationInfo.Sent)
                .Select(a => a.x).ToList();
        }

        /// <summary>
        /// Matches on the opioid flag alone; no id or hjemmel filter applies.
        /// </summary>
        public IEnumerable<Tuple<HelfoApplicationStatus, HelfoApplication>> GetValidHelfoApplicationsForOpioids()
        {
            return GetMatchingAppsCorrectlyOrdered(GetIsOpioidApplicationFunc())
                .Select(GetStatusForMatchingApp)
                .Where(x => x.Item1 != HelfoApplicationStatus.Expired && x.Item1 != HelfoApplicationStatus.Rejected)
                .OrderByDescending(x => x.Item2.ApplicationInfo.Sent)
                .ToList();
        }

        private Func<HelfoApplication, bool> GetIsOpioidApplicationFunc()
        {
            return app => app.ApplicationInfo.IsOpioidApplication;
        }

        /// <summary>
        /// Derives a status from the reply with the highest Version, or from the application itself
        /// when it has no reply; Reply must be non-null.
        /// </summary>
        private Tuple<HelfoApplicationStatus, HelfoApplication> GetStatusForMatchingApp(HelfoApplication matchingApp)
        {
            var reply = matchingApp.Reply
                .OrderByDescending(r => r.Version)
                .FirstOrDefault();
            HelfoApplicationStatus status;
            if (reply != null)
            {
                if (reply.Answer == CodingSystems.ReimbursementDecision.Granted)
                {
                    // ValidUntil is inclusive: if it equals today the result is Granted, if it was
                    // yesterday it is Expired, and a missing ValidUntil never expires.
                    status = (!reply.ValidUntil.HasValue || reply.ValidUntil >= clock.Today)
                        ? HelfoApplicationStatus.Granted
                        : HelfoApplicationStatus.Expired;
                }
                else if (reply.Answer == CodingSystems.ReimbursementDecision.ManualProcessing)
                {
                    // A manual-processing answer counts as still pending, so it reports Sent
                    // rather than a decision.
                    status = HelfoApplicationStatus.Sent;
                }
                else
                {
                    // Any answer other than Granted or ManualProcessing is treated as Rejected.
                    status = HelfoApplicationStatus.Rejected;
                }
            }
            else
            {
                // Only an application with neither a Sent value nor a requesting doctor HPR id is
                // a Draft; either one alone makes it Sent.
                if (matchingApp.ApplicationInfo.Sent == null && matchingApp.ApplicationInfo.RequestingDoctorHprId == null)
                {
                    status = HelfoApplicationStatus.Draft;
                }
                else
                {
                    status = HelfoApplicationStatus.Sent;
                }
            }

            return new Tuple<HelfoApplicationStatus, HelfoApplication>(status, matchingApp);
        }

        /// <summary>
        /// True only when the most recently sent application whose ProductGroupId is a prefix of
        /// nutritionGroupId is flagged manual; an older manual application behind a newer
        /// non-manual one gives false.
        /// </summary>
        public bool IsManualApplicationForNib(string nutritionGroupId)
        {
            // Prefix test, so a ProductGroupId of "AB" matches "AB12"; an empty ProductGroupId
            // matches every id, and nutritionGroupId must be non-null once any application has a
            // ProductGroupId.
            var applicationForCode = helfoApps
                .Where(app => app.ApplicationInfo.ProductGroupId != null && nutritionGroupId.StartsWith(app.ApplicationInfo.ProductGroupId))
                .OrderByDescending(app => app.ApplicationInfo.Sent)
                .FirstOrDefault();
            return applicationForCode != null && applicationForCode.ApplicationInfo.IsManualApplication;
        }

        public HelfoApplication GetExistingManualApplicationWithoutAnswerForNib(string productGroupId, CodedValue refusjonsHjemmel)
        {
            // Among matches ordered by Sent, picks the first that is manual and has no replies at
            // all; the other GetExistingManual... methods differ only in their predicate.
            return GetMatchingAppsCorrectlyOrdered(GetNutritionMatchFunc(productGroupId, refusjonsHjemmel))
                .FirstOrDefault(x => x.ApplicationInfo.IsManualApplication && !x.Reply.Any());
        }

        public HelfoApplication GetExistingManualApplicationWithoutAnswerForLib(string medicationId, CodedValue refusjonsHjemmel)
        {
            return GetMatchingAppsCorrectlyOrdered(GetBrandNameMatchFunc(medicationId, refusjonsHjemmel))
                .FirstOrDefault(x => x.ApplicationInfo.IsManualApplication && !x.Reply.Any());
        }

        public HelfoApplication GetExistingManualApplicationWithoutAnswerForFreeText(Guid freeTextMedicationId, CodedValue refusjonsHjemmel)
        {
            return GetMatchingAppsCorrectlyOrdered(GetFreeTextMedMatchFunc(freeTextMedicationId, refusjonsHjemmel))
                .FirstOrDefault(x => x.ApplicationInfo.IsManualApplication && !x.Reply.Any());
        }

        public HelfoApplication GetExistingManualApplicationWithoutAnswerForPreparation(Guid preparationId, CodedValue refusjonsHjemmel)
        {
            return GetMatchingAppsCorrectlyOrdered(GetPreparationMatchFunc(preparationId, refusjonsHjemmel, false))
                .FirstOrDefault(x => x.ApplicationInfo.IsManualApplication && !x.Reply.Any());
        }

        private HelfoApplication GetMatchingApp(Func<HelfoApplication, bool> includeAppFunc)
        {
            // Null when nothing matches, which the "Latest" methods turn into (None, null).
            return GetMatchingAppsCorrectlyOrdered(includeAppFunc).FirstOrDefault();
        }

        private IEnumerable<HelfoApplication> GetMatchingAppsCorrectlyOrdered(Func<HelfoApplication, bool> includeAppFunc)
        {
            // The query is deferred, so each enumeration re-runs the predicate and the sort
            // against the current list contents.
            return helfoApps.Where(app => includeAppFunc(app)).OrderByDescending(app => app.ApplicationInfo.Sent);
        }

        private Func<HelfoApplication, bool> GetBrandNameMatchFunc(string brandNameId, CodedValue refusjonsHjemmel)
        {
            return app =>
                {
                    bool include = app.ApplicationInfo.BrandNameId == brandNameId;
                    // The hjemmel check runs only after the id matches, so GetRefHjemmel is not
                    // called for non-matching applications.
                    if (include && refusjonsHjemmel != null)
                    {
                        include = app.GetRefHjemmel(clock) == refusjonsHjemmel;
                    }
                    return include;
                };
        }

        /// <summary>
        /// Compares the first atcLevelMatching characters of both codes and then checks hjemmel;
        /// unlike the other predicates, the caller's refusjonsHjemmel only selects between two
        /// fixed rules.
        /// </summary>
        private Func<HelfoApplication, bool> GetAtcCodeMatchFunc(string atcCode, int atcLevelMatching, CodedValue refusjonsHjemmel)
        {
            return app =>
            {
                bool include = false;
                if (!string.IsNullOrWhiteSpace(atcCode) && !string.IsNullOrWhiteSpace(app.ApplicationInfo.AtcCode))
                {
                    // Codes shorter than the level are compared whole: with level 5, "N02AA01" and
                    // "N02AA05" both become "N02AA" and match, while "N02" stays "N02" and does
                    // not equal "N02AA".
                    var cleanAppAtc = app.ApplicationInfo.AtcCode.Substring(0, Math.Min(atcLevelMatching, app.ApplicationInfo.AtcCode.Length));
                    var cleanAtcCode = atcCode.Substring(0, Math.Min(atcLevelMatching, atcCode.Length));
                    include = cleanAppAtc == cleanAtcCode;
                    if (include)
                    {
                        // When Yrkesskade is requested, only applications whose own hjemmel is
                        // Yrkesskade are included.
                        if (refusjonsHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade)
                        {
                            include = app.GetRefHjemmel(clock) == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade;
                        }
                        else
                        {
                            var appRefHjemmel = app.GetRefHjemmel(clock);
                            // For any other requested value, including null, an application
                            // qualifies if its hjemmel is 3, 3A or 3B, whatever the caller passed.
                            include = appRefHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3 ||
                                      appRefHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3A ||
                                      appRefHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3B;
                        }
                    }
                }
                return include;
            };
        }

        private Func<HelfoApplication, bool> GetNutritionMatchFunc(string nutritionGroupId, CodedValue refusjonsHjemmel)
        {
            return app =>
                {
                    // Same prefix rule as IsManualApplicationForNib: the application's
                    // ProductGroupId must start nutritionGroupId, and applications without a
                    // ProductGroupId never match.
                    bool include = app.ApplicationInfo.ProductGroupId != null && nutritionGroupId.StartsWith(app.ApplicationInfo.ProductGroupId);
                    if (include && refusjonsHjemmel != null)
                    {
                        include = app.GetRefHjemmel(clock) == refusjonsHjemmel;
                    }
                    return include;
                };
        }

        private Func<HelfoApplication, bool> GetFreeTextMedMatchFunc(Guid freeTextMedId, CodedValue refusjonsHjemmel)
        {
            return app =>
                {
                    // Exact Guid comparison against FreeTextMedicationId.
                    bool include = app.ApplicationInfo.FreeTextMedicationId == freeTextMedId;
                    if (include && refusjonsHjemmel != null)
                    {
                        include = app.GetRefHjemmel(clock) == refusjonsHjemmel;
                    }
                    return include;
                };
        }

        private Func<HelfoApplication, bool> GetPreparationMatchFunc(Guid preparationId, CodedValue refusjonsHjemmel, bool returnAll)
        {
            return app =>
            {
                // returnAll short-circuits the id comparison but not the hjemmel check below.
                var include = returnAll || app.ApplicationInfo.PreparationId == preparationId;
                if (include && refusjonsHjemmel != null)
                {
                    include = app.GetRefHjemmel(clock) == refusjonsHjemmel;
                }
                return include;
            };
        }
    }
}
