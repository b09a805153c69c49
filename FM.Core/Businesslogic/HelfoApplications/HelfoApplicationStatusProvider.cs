/*
 * Builds display rows describing the reimbursement applications that match a free-text medication,
 * a preparation or a structured medication, and accepts only reimbursement basis 3 or Yrkesskade.
 * GetApplications asks a HelfoApplicationsViewer over the supplied list for matching applications
 * and pairs each with its status and trade medication. GetStatus turns each match into a
 * HelfoApplicationProxy. It uses the active reply and its loaded reply document to fill in the
 * name, the daily dose limit and caller-supplied status texts.
 * GetRelatedMedicationsWithValidApplication reuses the same matching but returns only the trade
 * medication of each match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.Common.DataModel.M12.V2017_12_01;

namespace FM.Core.Businesslogic.HelfoApplications
{
	public class HelfoApplicationStatusProvider : IHelfoApplicationStatusProvider
	{
		private readonly IClock clock;
		private readonly IServerConfiguration serverConfiguration;
		private readonly IApplicationListItemLoader applicationListItemLoader;
		private readonly IFreeTextMedicationRepository freeTextRepo;
		private readonly IPreparationRepository preparationRepo;

		public HelfoApplicationStatusProvider(IClock clock, IServerConfiguration serverConfiguration, IApplicationListItemLoader applicationListItemLoader, IFreeTextMedicationRepository freeTextRepo, IPreparationRepository preparationRepo)
		{
			this.clock = clock;
			this.serverConfiguration = serverConfiguration;
			this.applicationListItemLoader = applicationListItemLoader;
			this.freeTextRepo = freeTextRepo;
			this.preparationRepo = preparationRepo;
		}

		/// <summary>
		/// Any basis other than 3 or Yrkesskade throws ArgumentException. The status texts stay
		/// empty strings unless exactly four translations are passed, so a list of three or five
		/// entries is ignored.
		/// </summary>
		public IList<HelfoApplicationProxy> GetStatus(ILegemiddel medication, Guid? freeTextMedicationId, Guid? preparationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications, IList<string> translations = null)
		{
			if (reimbursmentBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3 &&
				reimbursmentBasis !=
				CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade)
			{
				throw new ArgumentException("Must be set to 3 or Yrkesskade", "reimbursmentBasis");
			}

			var waitingForReply = string.Empty;
			var replied = string.Empty;
			var applied = string.Empty;
			var draft = string.Empty;

			if (translations != null && translations.Count == 4)
			{
				//We assume the list of translations are in the given order
				waitingForReply = translations[0];
				replied = translations[1];
				applied = translations[2];
				draft = translations[3];
			}

			var results = new List<HelfoApplicationProxy>();
			// Each tuple holds status, application and matched trade medication, and the third
			// item is null for free-text matches.
			var applications = GetApplications(medication, freeTextMedicationId, preparationId,
				reimbursmentBasis, helfoApplications);

			foreach (var application in applications)
			{
				var status = application.Item1;
				var helfoApplication = application.Item2;
				var matchedMedication = application.Item3;

				// When there is no active reply, the reason, the reply document and the dose limit
				// stay null, and a finished item gets no date.
				var reply = helfoApplication.GetActiveReply(clock);

				Soknadssvar helfoReplyDocument = null;
				if (reply != null)
					helfoReplyDocument = applicationListItemLoader.GetHelfoReplyDocument(reply.ReplyId);

				// HasMultipleItems counts every application in the passed list, not only the
				// matched ones, that shares this application's id. For example, two entries with
				// the same id give true.
				var item = new HelfoApplicationProxy
				{
					Expired = false,
					IsSent = false,
					IsManualApplication = false,
					Status = waitingForReply,
					StatusCode = status,
					IsDraft = false,
					HasMultipleItems = helfoApplications.Count(x => x.ApplicationInfo.Id == helfoApplication.ApplicationInfo.Id) > 1
				};

				item.Reason = reply?.Justification;

				// Name precedence is the reply document's non-blank Varenavn, then the matched
				// trade medication, then a repository lookup by the application's own free-text or
				// preparation id.
				item.MedicationName =
					(helfoReplyDocument != null && helfoReplyDocument.VedtaketOmfatter != null && !string.IsNullOrWhiteSpace(helfoReplyDocument.VedtaketOmfatter.Varenavn))
						? helfoReplyDocument.VedtaketOmfatter.Varenavn
						: matchedMedication != null ? matchedMedication.Varenavn
							: GetMedicationNameForFreeTextOrPreparation(helfoApplication);

				item.MaximumDailyDoseUnit = helfoReplyDocument?.VedtaketOmfatter?.DoseDognMaks?.U;
				item.MaximumDailyDoseValue = helfoReplyDocument?.VedtaketOmfatter?.DoseDognMaks?.V;

				switch (status)
				{
					case HelfoApplicationStatus.Finished:
						// The replied text should contain a {0} placeholder. It is replaced by the
						// decision date in the current culture's short date format, or by an empty
						// string when there is no date.
						item.Status = replied.Replace("{0}", reply != null && reply.DecisionDate != null ? reply.DecisionDate.Value.ToString("d") : "");
						break;
					case HelfoApplicationStatus.InProgress:
						item.Status = applied;
						item.IsSent = true;
						break;
					case HelfoApplicationStatus.Draft:
						item.Status = draft;
						item.IsSent = false;
						item.IsDraft = true;
						break;
					// Any other status keeps the waiting-for-reply text already set in the
					// initializer.
					default:
						item.Status = waitingForReply;
						break;
				}

				if (helfoApplication != null)
				{
					item.IsManualApplication = helfoApplication.ApplicationInfo.IsManualApplication;
					item.ApplicationId = helfoApplication.ApplicationInfo.Id;
					// The ref code is flagged for inclusion when the application's current legal
					// basis is 2, 3 or Yrkesskade.
					item.IncludeRefKodeInM1 = (helfoApplication.GetRefHjemmel(clock) == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis2 ||
											   helfoApplication.GetRefHjemmel(clock) == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3 ||
											   helfoApplication.GetRefHjemmel(clock) == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade);
					item.RefKode = helfoApplication.GetRefKode(clock);
					item.RefHjemmel = helfoApplication.GetRefHjemmel(clock);
				}

				results.Add(item);
			}

			return results;
		}

		/// <summary>
		/// A free-text id takes precedence over a preparation id. A null or Guid.Empty id counts as
		/// absent, and a record the repository does not return leaves the name null.
		/// </summary>
		private string GetMedicationNameForFreeTextOrPreparation(HelfoApplication helfoApplication)
		{
			string name = null;
			if (helfoApplication?.ApplicationInfo != null)
			{
				//Load medications only to update the display value of the medication stored.
				if ((helfoApplication.ApplicationInfo.FreeTextMedicationId ?? Guid.Empty) != Guid.Empty)
				{
					var freeText = freeTextRepo.LoadFreeTextMedication(helfoApplication.ApplicationInfo.FreeTextMedicationId.Value);
					if (freeText != null)
					{
						name = freeText.Name;
					}
				}
				else if ((helfoApplication.ApplicationInfo.PreparationId ?? Guid.Empty) != Guid.Empty)
				{
					var tradeMedication =
						preparationRepo.Load(helfoApplication.ApplicationInfo.PreparationId.Value);
					if (tradeMedication != null)
					{
						name = tradeMedication.Name;
					}
				}
			}

			return name;
		}

		/// <summary>
		/// This uses the same matching as GetStatus but never matches by preparation id, so
		/// free-text matches add null entries to the returned list.
		/// </summary>
		public List<LegemiddelMerkevare> GetRelatedMedicationsWithValidApplication(ILegemiddel medication,
			Guid? freeTextMedicationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
		{
			if (reimbursmentBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3 &&
				reimbursmentBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade)
			{
				throw new ArgumentException("Must be set to 3", "reimbursmentBasis");
			}

			return GetApplications(medication, freeTextMedicationId, null, reimbursmentBasis, helfoApplications)
				.Select(app => app.Item3)
				.ToList();
		}

		private IEnumerable<Tuple<HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>> GetApplications(ILegemiddel medication, Guid? freeTextMedicationId, Guid? preparationId, CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications)
		{
			List<Tuple<HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>> applications = new List<Tuple<HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>>();
			// The viewer is built over the whole supplied list and uses the clock to decide which
			// applications are currently valid.
			var helper = new HelfoApplicationsViewer(helfoApplications, clock);

			// Only the first available key is used: free-text id, then preparation id, then
			// medication. When all three are absent the result is an empty list.
			if (freeTextMedicationId.HasValue)
			{
				applications = helper.GetValidHelfoApplicationsForFreeText(freeTextMedicationId.Value, reimbursmentBasis)
				.Select(app => new Tuple<HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>(app.Item1, app.Item2, null))
				.ToList();
			}
			else if (preparationId.HasValue)
			{
				applications = helper.GetValidHelfoApplicationsForPreparation(preparationId.Value, reimbursmentBasis)
				.Select(app => new Tuple<HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>(app.Item1, app.Item2, (LegemiddelMerkevare)app.Item2?.ApplicationInfo?.LegemiddelMerkevare))
				.ToList();
			}
			else if (medication != null)
			{
				// Unlike the other branches, the opioid lookup does not receive the requested
				// basis, so each candidate is filtered here against it.
				if (medication.OpioidSoknad == true)
				{
					var opioidApplications = helper.GetValidHelfoApplicationsForOpioids();
					foreach (var app in opioidApplications)
					{
						//Check reimbursmentbasis. ReimbursmentBasis2 can be handled as 3, but not the opposite
						if (CodingSystems.ReimbursementBasisOfMedicalReasons.AreComparable(app.Item2.ApplicationInfo.RefHjemmel, reimbursmentBasis))
						{
							applications.Add(new Tuple<HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>(
								app.Item1, app.Item2, (LegemiddelMerkevare)app.Item2?.ApplicationInfo?.LegemiddelMerkevare));
						}
					}
				}
				else
				{
					// ATC matching uses the level set in server configuration, and the viewer
					// applies the basis filter itself.
					applications.AddRange(
						helper.GetValidHelfoApplicationsForAtcCodes(medication.AtcCode(), serverConfiguration.AtcLevelForApplicationMatching, reimbursmentBasis)
							.Select(app => new Tuple<HelfoApplicationStatus, HelfoApplication, LegemiddelMerkevare>(app.Item1, app.Item2, (LegemiddelMerkevare)app.Item2?.ApplicationInfo?.LegemiddelMerkevare)));
				}
			}

			return applications;
		}
	}
}
