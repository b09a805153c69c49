/*
 * Serves the EPJ API operations: each XElement entry point casts the untyped request to its typed
 * form, runs the typed operation and returns the typed answer's Untyped XML. Typed operations
 * mostly follow one path: an optional authentication check through GetAuthenticatedUser, patient
 * validation and lookup or registration through ValidateAndUpdatePatientInfo, further content
 * checks, and finally a call to an injected service, with the outcome reported as a Returkode on
 * the answer object. Validation helpers return a ValidationResult whose EpjApiSvar is returned
 * unchanged when IsValid is false, so checks run in order and the first failure wins. Several
 * operations turn a FaultException carrying ClientAndServerVersionMismatchFault into an
 * InternalSystemError answer, and some unwrap an operation-specific exception's fault detail into
 * the answer; other exceptions are rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.ClientServerApi.Epj;
using FM.Common.ClientServerApi.Faults;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.EpjApi.ValidatorHelpers;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Exceptions;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Common.DataModel.ApiCodes;
using Organisasjon = FM.Common.DataModel.EpjApi.Organisasjon;
using Pasient = FM.Common.DataModel.EpjApi.Pasient;
using PatientDischarge = FM.Common.DataModel.PatientDischarge;
using PatientDischargeStatus = FM.Common.DataModel.PatientDischargeStatus;

namespace FM.Core.AppServer
{
	/// <summary>
	/// Holds no per-request state; every operation reads only its parameter and the injected
	/// services, so the results depend on those services and the clock.
	/// </summary>
	public class WcfNewEpjApiService : IWcfNewEpjApiService
	{
		/// <summary>
		/// Dependencies assigned once in the constructor and used by the operations below; none is
		/// checked for null here.
		/// </summary>
		private readonly IClock clock;
		private readonly IWcfPatientService patientService;
		private readonly ICaveInfoToCaveConverter caveConverter;
		private readonly IWcfMedicationService medicationService;
		private readonly IEpjApiPatientValidator patientValidator;
		private readonly IWcfAnonymousConfigurationService configurationService;
		private readonly IWcfUserService userService;
		private readonly IWcfRateService rateService;
		private readonly IWcfVibService vibService;
		private readonly ICheckUserPrivilege checkUserPrivilege;
		private readonly IWcfCaveService caveService;
		private readonly IEpjReseptValidator epjReseptValidator;
		private readonly IWcfInboxService inboxService;
		private readonly IWcfPatientMergeService patientMergeService;
		private readonly IWcfPatientDischargeService wcfPatientDischargeService;
		private readonly ITryToParseAndValidateXmlFromBase64 tryToParseAndValidateXmlFromBase64;
		private readonly IInstitutionCache institutionCache;
		private readonly IWcfOperationSupplierService wcfOperationSupplierService;

		/// <summary>
		/// Shared localized message source for the Feilmelding texts placed on error answers.
		/// </summary>
		private static readonly I18NProperties I18N = I18NProperties.Instance;

		public WcfNewEpjApiService(IClock clock, IWcfPatientService patientService, ICaveInfoToCaveConverter caveConverter, IWcfMedicationService medicationService,
		                           IEpjApiPatientValidator patientValidator, IWcfAnonymousConfigurationService configurationService,
		                           IWcfUserService userService, IWcfRateService rateService, IWcfVibService vibService, ICheckUserPrivilege checkUserPrivilege,
		                           IWcfCaveService caveService, IEpjReseptValidator epjReseptValidator, IWcfInboxService inboxService, IWcfPatientMergeService patientMergeService,
		                           IWcfPatientDischargeService wcfPatientDischargeService, ITryToParseAndValidateXmlFromBase64 tryToParseAndValidateXmlFromBase64, IInstitutionCache institutionCache, IWcfOperationSupplierService wcfOperationSupplierService)
		{
			this.clock = clock;
			this.patientService = patientService;
			this.caveConverter = caveConverter;
			this.medicationService = medicationService;
			this.patientValidator = patientValidator;
			this.configurationService = configurationService;
			this.userService = userService;
			this.rateService = rateService;
			this.vibService = vibService;
			this.checkUserPrivilege = checkUserPrivilege;
			this.caveService = caveService;
			this.epjReseptValidator = epjReseptValidator;
			this.inboxService = inboxService;
			this.patientMergeService = patientMergeService;
			this.wcfPatientDischargeService = wcfPatientDischargeService;
			this.tryToParseAndValidateXmlFromBase64 = tryToParseAndValidateXmlFromBase64;
			this.institutionCache = institutionCache;
			this.wcfOperationSupplierService = wcfOperationSupplierService;
		}


		#region IEpjApi Members

		/// <summary>
		/// Each untyped wrapper relies on an explicit conversion from XElement to the request type
		/// and on the answer's Untyped property to turn the typed result back into XML.
		/// </summary>
		public XElement LesCave(XElement untyped) { return LesCave((LesCave)untyped).Untyped; }
		public XElement LesVarslinger(XElement untyped) { return LesVarslinger((LesVarslinger)untyped).Untyped; }
		public XElement LesTakst(XElement untyped) { return LesTakst((LesTakst)untyped).Untyped; }
		public XElement LesVarerIBruk(XElement untyped, bool convertM1ToV24, bool includeDeleted) { return LesVarerIBruk((LesVarerIBruk)untyped, convertM1ToV24, includeDeleted).Untyped; }
		public XElement SkrivCave(XElement untyped) { return SkrivCave((SkrivCave)untyped).Untyped; }
		public XElement SkrivKorrespondanseInfo(XElement untyped) { return SkrivKorrespondanseInfo((SkrivKorrespondanseInfo)untyped).Untyped; }
		public XElement LesAntallMeldingerForSignering(XElement untyped) { return LesAntallMeldingerForSignering((LesAntallMeldingerForSignering)untyped).Untyped; }
		public XElement SlaSammenPasienter(XElement untyped) { return SlaSammenPasienter((SlaSammenPasienter)untyped).Untyped; }
		public XElement LesSisteVibCaveOppdatering(XElement untyped) { return LesSisteVibCaveOppdatering((LesSisteVibCaveOppdatering)untyped).Untyped; }
		public XElement SkrivPasient(XElement untyped) { return SkrivPasient((SkrivPasient)untyped).Untyped; }
		public XElement SkrivBrukerInfo(XElement untyped) { return SkrivBrukerInfo((SkrivBrukerInfo)untyped).Untyped; }
		public XElement SkrivLibVedUtskrivning(XElement untyped) { return SkrivLibVedUtskrivning((SkrivLibVedUtskrivning)untyped).Untyped; }
		public XElement SkrivSystemInfo(XElement untyped) { return SkrivSystemInfo((SkrivSystemInfo)untyped).Untyped; }
		public XElement LesPasientStatus(XElement untyped) { return LesPasientStatus((LesPasientStatus)untyped).Untyped; }

		/// <summary>
		/// Looks the patient up without registering them, then converts the stored CaveInfo
		/// entries, with the medication service passed in for the conversion.
		/// </summary>
		public LesCaveSvar LesCave(LesCave parameter)
		{
			// A failed validation answer is already typed as LesCaveSvar, so it can be returned
			// directly.
			var validationResult = ValidateAndUpdatePatientInfo<LesCaveSvar>(parameter.Pasient, false);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			var caver = caveConverter.Convert(validationResult.Patient.CaveInfo, medicationService);

			return new LesCaveSvar
			{
				Returkode = ReturnCode.Ok,
				CAVE = new List<CAVE>(caver)
			};
		}

		/// <summary>
		/// Lists the login user's unread mail items as Varsling entries, attaching the patient when
		/// an item has a patient id.
		/// </summary>
		public LesVarslingerSvar LesVarslinger(LesVarslinger parameter)
		{
			var ret = new LesVarslingerSvar { Returkode = ReturnCode.Ok };

			// Per-call cache keyed by patient id, so three items for one patient cause a single
			// GetPatient call; a missing patient is cached as null and is not fetched again.
			var getPatient = new Dictionary<Guid, Pasient>();

			var mailItems = userService.GetUnreadMailItems(parameter.LoginInfo.BrukerNavn);

			foreach (var mailItem in mailItems)
			{
				Pasient p = null;

				if (mailItem.PatientId != null)
				{
					if (!getPatient.TryGetValue(mailItem.PatientId.Value, out p))
					{
						// A null patient from the service stays null rather than being converted.
						p = patientService.GetPatient(mailItem.PatientId.Value)?.ToPasient(clock);
						getPatient[mailItem.PatientId.Value] = p;
					}
				}

				var varsling = new Varsling
				{
					VarslingId = new VarslingId(mailItem.Id.ToString()),
					Avsender = mailItem.Sender,
					Melding = mailItem.Subject,
					Pasient = p,
				};
				ret.Varsling.Add(varsling);
			}

			return ret;
		}

		/// <summary>
		/// Returns the rates recorded for the patient on the requested day; a null rate list yields
		/// an Ok answer with no Takst entries.
		/// </summary>
		public LesTakstSvar LesTakst(LesTakst parameter)
		{
			var validationResult = ValidateAndUpdatePatientInfo<LesTakstSvar>(parameter.Pasient, false);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			var ret = new LesTakstSvar { Returkode = ReturnCode.Ok };
			var patient = validationResult.Patient;

			var rates = rateService.GetRatesForPatientAndDay(patient.Id, parameter.Dato);
			if (rates != null)
			{
				foreach (var rateInfo in rates)
				{
					ret.Takst.Add(new Takst
					{
						TakstId = rateInfo.RateId,
						TakstNavn = rateInfo.Name,
						Tidspunkt = rateInfo.Time,
					});
				}
			}

			return ret;
		}

		/// <summary>
		/// Returns the patient's VIB prescriptions, any draft basis and the latest M25 reference,
		/// with the date range taken from the request.
		/// </summary>
		public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24, bool includeDeleted)
		{
			var validationResult = ValidateAndUpdatePatientInfo<LesVarerIBrukSvar>(parameter.Pasient, false);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			var ret = new LesVarerIBrukSvar { Returkode = ReturnCode.Ok };
			var patient = validationResult.Patient;

			try
			{
				// VibDato is the default lower bound with no upper bound; VibStart and VibStop
				// replace it only when both are given, so a lone VibStart or VibStop is ignored.
				DateTime? vibDateFrom = parameter.VibDato;
				DateTime? vibDateUntil = null;
				if (parameter.VibStart != null && parameter.VibStop != null)
				{
					// For example, a VibStart of the 10th with a VibStop of the 5th gives
					// OtherContentError, and the Returkode check below then skips loading.
					if (parameter.VibStart.Value > parameter.VibStop.Value)
					{
						ret = new LesVarerIBrukSvar { Returkode = ReturnCode.OtherContentError, Feilmelding = I18N.EpjApiLesVarerIBrukStopBeforeStartDateError, InternFeilmelding = "Error: The date given as VibStart is a date that comes later than the date given as VibStop" };
					}
					else
					{
						vibDateFrom = parameter.VibStart.Value;
						vibDateUntil = parameter.VibStop.Value;
					}
				}

				if (ret.Returkode == ReturnCode.Ok)
				{
					var items = vibService.LoadVibItemsForLesVarerIBruk(patient.Id, convertM1ToV24, vibDateFrom, vibDateUntil, includeDeleted);

					// Each loaded EpjApi prescription is cast to the Resept contract type.
					items.EpjApiResepts.ForEach(x => ret.Resept.Add((Resept) x));

					// Kladdgrunnlag is only created when draft-basis items exist, so an empty
					// draft basis leaves it unset in the answer.
					if (items.EpjApiReseptsDraftBasis.Any())
					{
						ret.Kladdgrunnlag = new Kladdgrunnlag { Resept = new List<Resept>() };
						items.EpjApiReseptsDraftBasis.ForEach(x => ret.Kladdgrunnlag.Resept.Add((Resept) x));
					}

					var latest = patientService.GetSisteM25(patient.Id);

					// The tuple's Item1 is the M25 id and Item2 its timestamp; no earlier M25
					// gives a null SisteM25.
					ret.SisteM25 = latest == null ? null : new SisteM25 { Id = latest.Item1, Timestamp = latest.Item2 };
				}
			}
			catch (Exception e)
			{
				// The fault type is generic with an unknown type argument, so it is matched by
				// generic definition and its Detail is read through dynamic.
				if (e.GetType().IsGenericType && e.GetType().GetGenericTypeDefinition() == typeof(FaultException<>))
				{
					if (((dynamic)e).Detail is ClientAndServerVersionMismatchFault)
					{
						ret = new LesVarerIBrukSvar { Returkode = ReturnCode.InternalSystemError, Feilmelding = I18N.EpjApiClientAndServerVersionMismatchFault, InternFeilmelding = e.ToString() };
					}
					else
					{
						throw;
					}
				}
				else if (e.GetType() == typeof(LesVarerIBrukException))
				{
					var fault = ((dynamic)e).Detail as LesVarerIBrukFault;
					if (fault != null)
					{
						// The fault carries a ready-made answer, which replaces the Ok answer
						// built so far.
						ret = fault.LesVarerIBrukSvar;
					}
					else
					{
						throw;
					}
				}
				else
				{
					throw;
				}
			}

			return ret;
		}

		/// <summary>
		/// Writes CAVE entries for the patient, saving only entries that differ from those already
		/// stored.
		/// </summary>
		public SkrivCaveSvar SkrivCave(SkrivCave parameter)
		{
			// When configuration does not let read-only users write CAVE, GetAuthenticatedUser is
			// asked to reject them.
			var allowReadOnlyUsers = configurationService.ReadOnlyUsersCanSkrivCave();
			var user = GetAuthenticatedUser(!allowReadOnlyUsers);
			if (user == null)
				return new SkrivCaveSvar { Returkode = ReturnCode.UserNotAuthorized };

			// Passing true lets an unknown patient be registered instead of being refused.
			var validationResult = ValidateAndUpdatePatientInfo<SkrivCaveSvar>(parameter.Pasient, true);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			var caveValidation = SkrivCaveValidatorHelper.IsValid(parameter, medicationService);
			if (!caveValidation.Successful)
				return new SkrivCaveSvar { Returkode = ReturnCode.XmlDocumentNotValid, Feilmelding = I18N.EpjApiFailedInputValidation, InternFeilmelding = caveValidation.ErrorMessage };

			var patient = validationResult.Patient;
			// Converted with a null second argument and the service clock; these objects are
			// compared against the stored entries below.
			var cavesToSave = parameter.CAVE.Select(cave => new CaveInfo(cave, null, clock)).ToList();
			var replaceAll = parameter.ErstatteAlle ?? false;

			var currentCaves = (patient.CaveInfo?.ToList()) ?? new List<CaveInfo>();
			var existingCaves = currentCaves.ToList();

			// Removes matching pairs from both lists; i and j only advance when nothing was
			// removed, because RemoveAt shifts the later items down. With stored A, B and incoming
			// A, C, the loop leaves C to save and B as stored-but-not-resent. The loop stops once
			// nothing is left to save.
			for (int i = 0; i < existingCaves.Count && cavesToSave.Count > 0;)
			{
				var equal = false;
				for (int j = 0; j < cavesToSave.Count;)
				{
					// Matching includes the standard code and the active flag, so an entry resent
					// with a different active state counts as new.
					if (existingCaves[i].CompareCave(cavesToSave[j], includeStandardCode: true, includeActiveFlag: true))
					{
						// Every incoming entry equal to this stored one is dropped, so duplicates
						// in the request are removed too.
						cavesToSave.RemoveAt(j);
						equal = true;
					}
					else
					{
						++j;
					}
				}
				if (equal)
				{
					existingCaves.RemoveAt(i);
				}
				else
				{
					++i;
				}

			}

			// ErstatteAlle defaults to false, in which case stored entries not resent are left
			// unchanged.
			if (replaceAll)
			{
				// Deactivation only happens when at least one leftover stored entry is an active
				// chain head, and then all active leftovers are set inactive, not just the heads.
				if (existingCaves.Any(x => x.IsHeadOfCaveChain && x.IsActive))
				{
					var savedCavesToMarkAsInactive = existingCaves.Where(x => x.IsActive).ToList();
					savedCavesToMarkAsInactive.ForEach(x => x.IsActive = false);
					// Deactivated entries are put first, so they are saved before the new ones. In
					// the A, B, C example, B is saved as inactive ahead of C.
					cavesToSave.InsertRange(0, savedCavesToMarkAsInactive);
				}
			}

			// When every incoming entry matched a stored one and nothing was deactivated, no save
			// call is made, yet Ok is still returned.
			if (cavesToSave.Count > 0)
				caveService.SaveCaveInfos(cavesToSave, patient.Id, true);

			return new SkrivCaveSvar { Returkode = ReturnCode.Ok };
		}

		/// <summary>
		/// Sends correspondence prescriptions to VIB for the patient and, on success, puts an
		/// unread inbox item to the calling user.
		/// </summary>
		public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter)
		{
			// Read-only users and users without a User record are refused.
			var user = GetAuthenticatedUser(true);
			if (user == null)
				return new SkrivKorrespondanseInfoSvar { Returkode = ReturnCode.UserNotAuthorized };

			var validationResult = ValidateAndUpdatePatientInfo<SkrivKorrespondanseInfoSvar>(parameter.Pasient, true);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;
			var patient = validationResult.Patient;

			// Item1 is the conversion result and Item2 holds the converted prescriptions, which
			// feed the second validation step and the VIB call.
			var prescriptionValidation = DecodeAndValidatePrescriptions<SkrivKorrespondanseInfoSvar>(parameter.Resept);
			if (!prescriptionValidation.Item1.IsValid)
				return prescriptionValidation.Item1.EpjApiSvar;

			validationResult = ValidateResepts < SkrivKorrespondanseInfoSvar>(prescriptionValidation.Item2);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			// Refuses the call when the patient has an active discharge that is not yet Submitted.
			validationResult = ValidatePatientDischarge<SkrivKorrespondanseInfoSvar>(patient?.Id ?? Guid.Empty);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			SkrivKorrespondanseInfoSvar ret;

			try
			{
				// The inbox item below is only created after this call returns, so a failure here
				// leaves no inbox entry.
				ret = (SkrivKorrespondanseInfoSvar)vibService.FromEpjSkrivKorrespondanseInfo(patient?.Id ?? Guid.Empty, prescriptionValidation.Item2);
				// The calling user is both receiver and sender, and the item is marked unread and
				// timestamped from the injected clock.
				var mboxItem = new MailBoxItem
				{
					Id = SequentialGuid.NewGuid(),
					PatientId = patient?.Id,
					PatientName = patient?.FullName,
					ReceiverId = user.User.Id,
					Sender = user.User.Id.ToString(),
					Unread = true,
					SubjectId = CodingSystems.MailBoxItemSubject.SkrivKorrespondanseInfoCalled,
					Sent = clock.Now,
				};
				inboxService.CreateInboxItem(mboxItem, false);
			}
			catch (Exception e)
			{
				if (e.GetType().IsGenericType && e.GetType().GetGenericTypeDefinition() == typeof(FaultException<>))
				{
					if (((dynamic)e).Detail is ClientAndServerVersionMismatchFault)
					{
						ret = new SkrivKorrespondanseInfoSvar { Returkode = ReturnCode.InternalSystemError, Feilmelding = I18N.EpjApiClientAndServerVersionMismatchFault, InternFeilmelding = e.ToString() };
					}
					else
					{
						throw;
					}
				}
				else if (e.GetType() == typeof(SkrivKorrespondanseInfoException))
				{
					var fault = ((dynamic)e).Detail as SkrivKorrespondanseInfoFault;
					if (fault != null)
						ret = fault.SkrivKorrespondanseInfoSvar;
					else
						throw;
				}
				else
				{
					throw;
				}
			}

			return ret;
		}

		/// <summary>
		/// Copies the latest CAVE, VIB, rate and overall update timestamps for an already
		/// registered patient.
		/// </summary>
		public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter)
		{
			var validationResult = ValidateAndUpdatePatientInfo<LesSisteVibCaveOppdateringSvar>(parameter.Pasient, false);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			var ret = new LesSisteVibCaveOppdateringSvar { Returkode = ReturnCode.Ok };

			var times = patientService.GetTimestampsForLatestPatientUpdates(validationResult.Patient.Id);

			ret.SisteCaveOppdatering = times.LastCaveUpdate;
			ret.SisteVibOppdatering = times.LastVibUpdate;
			ret.SisteTakstOppdatering = times.RateUpdate;
			ret.SisteOppdateringMax = times.MaxTimestamp;

			return ret;
		}

		/// <summary>
		/// Counts the M1 and M5 messages waiting for signing for the login user name; this method
		/// makes no authentication or patient check of its own.
		/// </summary>
		public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter)
		{
			var ret = new LesAntallMeldingerForSigneringSvar { Returkode = ReturnCode.Ok };

			var numMessage = userService.GetNumberOfMessagesToSign(parameter.LoginInfo.BrukerNavn);

			ret.AntallM1 = numMessage.NumberOfM1Messages;
			ret.AntallM5 = numMessage.NumberOfM5Messages;

			return ret;
		}

		/// <summary>
		/// Validation and the merge itself both happen in the helper, so an Ok answer means the
		/// merge service reported success.
		/// </summary>
		public SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter)
		{
			var validationResult = ValidatePatientsInfoForMergeAndMergeIfValid<SlaSammenPasienterSvar>(parameter);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			return new SlaSammenPasienterSvar { Returkode = ReturnCode.Ok };
		}

		/// <summary>
		/// Writes patient data, prescriptions, unstructured history and CAVE through the patient
		/// service after authorization and content checks.
		/// </summary>
		public SkrivPasientSvar SkrivPasient(SkrivPasient parameter)
		{
			// Uses the same read-only setting as SkrivCave to decide whether read-only users are
			// rejected.
			var allowReadOnlyUsers = configurationService.ReadOnlyUsersCanSkrivCave();
			var user = GetAuthenticatedUser(!allowReadOnlyUsers);
			if (user != null)
			{
				// A user who is authenticated but has no User record, or lacks the SkrivPasient
				// privilege, gets UserNotAuthorized with an explanatory message.
				if (user.User == null || !checkUserPrivilege.CanSkrivPasient(user.User))
				{
					return new SkrivPasientSvar { Returkode = ReturnCode.UserNotAuthorized, Feilmelding = I18N.EpjApiSkrivPasientUserNotDoctor };
				}
			}
			else
			{
				return new SkrivPasientSvar { Returkode = ReturnCode.UserNotAuthorized };
			}

			// Calls the validator directly instead of ValidateAndUpdatePatientInfo, so the patient
			// is not looked up or registered at this step; a null result counts as valid.
			var patientValidation = patientValidator.ValidatePatient<SkrivPasientSvar>(parameter.Pasient, configurationService.IsPatientXxxIdRequired());
			if (patientValidation is object && !patientValidation.IsValid)
			{
				return patientValidation.EpjApiSvar;
			}

			var prescriptionValidation = DecodeAndValidatePrescriptions<SkrivPasientSvar>(parameter.Resept);
			if (!prescriptionValidation.Item1.IsValid)
			{
				return prescriptionValidation.Item1.EpjApiSvar;
			}

			patientValidation = ValidateResepts < SkrivPasientSvar>(prescriptionValidation.Item2);
			if (!patientValidation.IsValid)
			{
				return patientValidation.EpjApiSvar;
			}

			// ReseptHistorikk bytes are decoded as UTF-8 text, and SkrivResepterTilVib defaults to
			// false when absent.
			var dataSetToSend = new SkrivPasientData { Pasient = parameter.Pasient, WritePrescriptionsToVib = parameter.SkrivResepterTilVib ?? false, Prescriptions = prescriptionValidation.Item2, UnstructuredHistory = parameter.ReseptHistorikk == null ? null : Encoding.UTF8.GetString(parameter.ReseptHistorikk.TypedValue), Cave = parameter.CAVE };

			try
			{
				// The service's result is cast to the answer type and returned directly.
				return (SkrivPasientSvar)patientService.SkrivPasient(dataSetToSend);
			}
			catch(Exception e)
			{
				if (e.GetType().IsGenericType && e.GetType().GetGenericTypeDefinition() == typeof(FaultException<>))
				{
					if (((dynamic)e).Detail is ClientAndServerVersionMismatchFault)
					{
						return new SkrivPasientSvar { Returkode = ReturnCode.InternalSystemError, Feilmelding = I18N.EpjApiClientAndServerVersionMismatchFault, InternFeilmelding = e.ToString() };
					}

					throw;
				}
				else if (e.GetType() == typeof(SkrivPasientException))
				{
					var fault = ((dynamic)e).Detail as SkrivPasientFault;
					if (fault != null)
					{
						return fault.SkrivPasientSvar;
					}

					throw;
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Each BrukerInfo element is passed as raw XML to create or update a user; only
		/// non-read-only users may call this.
		/// </summary>
		public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter)
		{
			var user = GetAuthenticatedUser(true);
			if (user == null)
				return new SkrivBrukerInfoSvar { Returkode = ReturnCode.UserNotAuthorized };

			foreach (var brukerInfo in parameter.BrukerInfo)
				userService.UpdateOrCreateUser(brukerInfo.Untyped);

			return new SkrivBrukerInfoSvar { Returkode = ReturnCode.Ok };
		}

		/// <summary>
		/// Reports per-patient status for the requested ids, optionally scoped by the department's
		/// EnhId.
		/// </summary>
		public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter)
		{
			// An empty id list is rejected before any service call.
			if (parameter.PasientXxxId.Count == 0)
			{
				return new LesPasientStatusSvar { Returkode = ReturnCode.XmlDocumentNotValid, Feilmelding = "No Pasient specified." };
			}

			var ret = new List<PasientStatus>(patientService
				.GetStatusOfPatients(new List<string>(parameter.PasientXxxId), parameter.Organisasjon?.Avdeling?.Organisation?.EnhId)
				.Select(status =>
				{
					// An unknown patient yields only its id and the UkjentPasientXxxId flag.
					if (!status.PatientExists)
						return new PasientStatus
						{
							PasientXxxId = status.PatientXxxId,
							UkjentPasientXxxId = true,
						};

					var p = new PasientStatus
					{
						PasientXxxId = status.PatientXxxId,
						SisteOppdatering = status?.LastUpdate,
						SistEndretAv = !string.IsNullOrWhiteSpace(status?.LastChangedBy) ? status.LastChangedBy : null,
						KreverOppmerksomhet = status.RequiresAttention,
						KJEndringer = status.KjChanges is object
						              && (status.RequiresAttention || status.LastUpdate != null)
							? new KJEndringer()
							{
								Resept = status.KjChanges.Resept,
								Tilbakekalling = status.KjChanges.Recall,
								Utlevering = status.KjChanges.Delivery,
								SøknadSLV = status.KjChanges.SlvApplication,
								SvarSLV = status.KjChanges.SlvReply,
								LIBlege = status.KjChanges.M251,
								LIBapotek = status.KjChanges.M252,
								LIButlevering = status.KjChanges.M253,
							}
							: null,
						LokaleEndringer = status.LocalChanges is object
						                  && (status.RequiresAttention || status.LastUpdate != null)
							? new LokaleEndringer()
							{
								manglerLIBsignering = status.LocalChanges.NeedsLibSigning,
								importkladd = status.LocalChanges.ImportDraft,
								negativtsvarfraSLV = status.LocalChanges.NegativeReplayFromSlv,
								negativsvarfraHelfo = status.LocalChanges.NegativeReplayFromHelfo,
								meldingklartilsignering = status.LocalChanges.M1OrM5OnQueue,
								seponeringskladd = status.LocalChanges.StopDraft,
								forskrivningskladd = status.LocalChanges.PrescriptionDraft,
								Ikkehandterteforskrivninger = status.LocalChanges.UnhandledPrescriptions,
								EndringMDpakking = status.LocalChanges.DeliveryTypeChanged,
								M25oppmerksomhet = status.LocalChanges.M25Attention,
							}
							: null
					};

					return p;
				}));

			return new LesPasientStatusSvar { Returkode = ReturnCode.Ok, PasientStatus = ret };
		}

		// These legacy operations, that are used by the client only, are not supported
		public StartPasientSvar StartPasient(StartPasient parameter) { throw new NotSupportedException(); }
		public StartInboxSvar StartInbox(StartInbox parameter) { throw new NotSupportedException(); }
		public StartCaveSvar StartCave(StartCave parameter) { throw new NotSupportedException(); }
		public LukkSvar Lukk(Lukk parameter) { throw new NotSupportedException(); }
		public SkrivUtSvar SkrivUt(SkrivUt parameter) { throw new NotSupportedException(); }

		/// <summary>
		/// Starts a discharge for a registered or newly registered patient after checking the LIB
		/// entries, any active discharge and pending work.
		/// </summary>
		public SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivning(SkrivLibVedUtskrivning parameter)
		{
			var user = GetAuthenticatedUser(true);
			if (user == null)
				return new SkrivLibVedUtskrivningSvar { Returkode = ReturnCode.UserNotAuthorized };

			var validationResult = ValidateAndUpdatePatientInfo<SkrivLibVedUtskrivningSvar>(parameter.Pasient, true);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;
			var patient = validationResult.Patient;

			// Each LibOppforing's embedded document is schema-validated before the discharge
			// checks.
			validationResult = ValidateLibOppforings<SkrivLibVedUtskrivningSvar>(parameter.LibOppforing);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			validationResult = ValidatePatientDischarge<SkrivLibVedUtskrivningSvar>(patient.Id);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			// Outstanding messages on the signing queue or any drafts block the discharge with
			// UnsentMessages.
			if (patientService.HasPendingMessagesOnTheSigningQueue(patient.Id, false, true, true, false) || patientService.PatientHasDrafts(patient.Id))
				return new SkrivLibVedUtskrivningSvar { Returkode = ReturnCode.UnsentMessages, Feilmelding = I18N.EpjApiSkrivLibVedUtskrivningSigningQueueNotEmptyOrDraftsExist };

			// A missing institution gives an empty RSH id, while a missing department leaves the
			// name null.
			var institutionCode = parameter.Organisasjon?.Institusjon?.Organisation?.RshId ?? "";
			var departmentCode = parameter.Organisasjon?.Avdeling?.Organisation?.OrganisationName;

			if (parameter.LibOppforing != null)
			{
				foreach (var cur in parameter.LibOppforing)
				{
					// Case-insensitive match against the Seponert enum name, so any casing counts
					// as stopped.
					if (string.Compare(cur.SneksKode, EpjStatus.Seponert.ToString(), true) == 0)
					{
						// A stop date of DateTime.MinValue is treated the same as no stop
						// information.
						if (cur.SeponeringsInfomasjon == null || cur.SeponeringsInfomasjon.Seponeringsdato == DateTime.MinValue)
						{
							return new SkrivLibVedUtskrivningSvar { Returkode = ReturnCode.OtherContentError, InternFeilmelding = "Stopped LibOppforing without stop information." };
						}
					}
				}
			}

			// The whole untyped request is handed to the discharge service together with the
			// patient and organisation codes.
			wcfPatientDischargeService.StartNewDischarge(patient.Id, institutionCode, departmentCode, parameter.Untyped);

			return new SkrivLibVedUtskrivningSvar { Returkode = ReturnCode.Ok };
		}

		/// <summary>
		/// Updates system info and operations-supplier data from LoginInfo after authentication and
		/// a non-empty SystemInfo check.
		/// </summary>
		public SkrivSystemInfoSvar SkrivSystemInfo(SkrivSystemInfo parameter)
		{
			var user = GetAuthenticatedUser(true);
			if (user == null)
				return new SkrivSystemInfoSvar { Returkode = ReturnCode.UserNotAuthorized };

			var validationResult = ValidateAndUpdateSystemInfo<SkrivSystemInfoSvar>(parameter.LoginInfo);
			if (!validationResult.IsValid)
				return validationResult.EpjApiSvar;

			wcfOperationSupplierService.UpdateSystemInfoAndDriftsleverandor(parameter.LoginInfo.Untyped);

			return new SkrivSystemInfoSvar { Returkode = ReturnCode.Ok };
		}

		#endregion

		#region Private

		/// <summary>
		/// The SystemInfo check only applies when the answer type is StartPasientSvar or
		/// SkrivSystemInfoSvar; for any other type it returns Ok.
		/// </summary>
		private ValidationResult<TEpjApiSvar> ValidateAndUpdateSystemInfo<TEpjApiSvar>(LoginInfo loginInfo)
			where TEpjApiSvar : IEpjApiSvar, new()
		{
			if ((typeof(TEpjApiSvar) == typeof(StartPasientSvar) || typeof(TEpjApiSvar) == typeof(SkrivSystemInfoSvar)) 
				&& (loginInfo.SystemInfo == null || !loginInfo.SystemInfo.Any()))
			{
				// The nested initializer sets Feilmelding on the EpjApiSvar object that the
				// ValidationResult constructor created.
				return new ValidationResult<TEpjApiSvar>(ReturnCode.OtherContentError, null, null, null, false) { EpjApiSvar = { Feilmelding = I18N.EpjApiSystemInfoIsEmpty } };
			}

			return new ValidationResult<TEpjApiSvar>(ReturnCode.Ok, null, null, null, true);
		}

		/// <summary>
		/// Resolves the request's institution through the cache, falling back to the cache's first
		/// institution when no institution organisation is given.
		/// </summary>
		private Institution GetOrganisation(Organisasjon organisasjon)
		{
			var organisation = organisasjon?.Institusjon?.Organisation ?? null;
			if (organisation == null)
				return institutionCache.GetFirstInstitution();

			return institutionCache.GetInstitution(organisation);
		}

		/// <summary>
		/// Validates the incoming patient and then looks them up, or registers them when
		/// registerPatient is true.
		/// </summary>
		private ValidationResult<TEpjApiSvar> ValidateAndUpdatePatientInfo<TEpjApiSvar>(Pasient pasient, bool registerPatient)
			where TEpjApiSvar : IEpjApiSvar, new()
		{
			var ret = new ValidationResult<TEpjApiSvar>(ReturnCode.Ok, null, null, null, true);

			try
			{
				// A null pasient skips all checks and returns Ok with Patient left unset.
				if (pasient != null)
				{
					// A null validator result keeps the default Ok result.
					ret = patientValidator.ValidatePatient<TEpjApiSvar>(pasient, configurationService.IsPatientXxxIdRequired()) ?? ret;

					if (ret.EpjApiSvar.Returkode == ReturnCode.Ok)
					{
						// The update runs only after validation passed, and it receives the raw
						// patient XML.
						ret.Patient = patientService.UpdatePatientFromEpj(pasient.Untyped, registerPatient);

						if (!registerPatient)
						{
							// When registration is not allowed, a lookup with no stored Patient
							// becomes PatientNotRegistered.
							if (ret.Patient?.Patient == null)
								ret = new ValidationResult<TEpjApiSvar>(ReturnCode.PatientNotRegistered, null, null, null, false);
						}
					}
				}
			}
			catch (Exception e)
			{
				if (e.GetType().IsGenericType && e.GetType().GetGenericTypeDefinition() == typeof(FaultException<>))
				{
					if (((dynamic)e).Detail is ClientAndServerVersionMismatchFault)
					{
						ret = new ValidationResult<TEpjApiSvar>(ReturnCode.InternalSystemError, null, null, null, false) { EpjApiSvar = { Feilmelding = I18N.EpjApiClientAndServerVersionMismatchFault, InternFeilmelding = e.ToString() } };
					}
					else
					{
						throw;
					}
				}
				else
				{
					throw;
				}
			}

			return ret;
		}

		/// <summary>
		/// Returns the service's authenticated user; with notReadOnly set, a user that has no User
		/// record or is read-only is turned into null, which callers treat as unauthorized.
		/// </summary>
		private AuthenticatedUserInformation GetAuthenticatedUser(bool notReadOnly)
		{
			var user = userService.GetAuthenticatedUser();

			if (user != null && notReadOnly && (user.User == null || checkUserPrivilege.IsReadOnly(user.User)))
			{
				user = null;
			}

			return user;
		}

		/// <summary>
		/// Converts the Resept contracts to EpjResept; the result code is 0 when conversion
		/// succeeded and 3 otherwise, with the converter's error text as Message.
		/// </summary>
		private Tuple<ValidationResult<TEpjApiSvar>, IList<EpjResept>> DecodeAndValidatePrescriptions<TEpjApiSvar>(IEnumerable<Resept> resepts) where TEpjApiSvar : IEpjApiSvar, new()
		{
			var conversionResult = epjReseptValidator.ConvertResepts(resepts);

			var validationResult = new ValidationResult<TEpjApiSvar>(conversionResult.IsValid ? 0 : 3, null, null, null, conversionResult.IsValid) { Message = conversionResult.ErrorMessage };
			return new Tuple<ValidationResult<TEpjApiSvar>, IList<EpjResept>>(validationResult, conversionResult.ConvertedResepts);
		}

		/// <summary>
		/// Applies the prescription validator's content rules to already converted prescriptions,
		/// using the same 0 or 3 code mapping.
		/// </summary>
		private ValidationResult<TEpjApiSvar> ValidateResepts<TEpjApiSvar>(IEnumerable<EpjResept> prescriptions) where TEpjApiSvar : IEpjApiSvar, new()
		{
			var conversionResult = epjReseptValidator.ValidateResepts(prescriptions);

			return new ValidationResult<TEpjApiSvar>(conversionResult.IsValid ? 0 : 3, null, null, null, conversionResult.IsValid) { Message = conversionResult.ErrorMessage };
		}

		/// <summary>
		/// Checks both patients of a merge request and runs the merge only when every check passes,
		/// reporting the outcome as a ValidationResult.
		/// </summary>
		private ValidationResult<TEpjApiSvar> ValidatePatientsInfoForMergeAndMergeIfValid<TEpjApiSvar>(SlaSammenPasienter parameter) where TEpjApiSvar : IEpjApiSvar, new()
		{
			var validationResult = new ValidationResult<TEpjApiSvar>(ReturnCode.Ok, null, null, null, true);
			var primaryPatient = parameter.Primaer?.Pasient;
			var secondaryPatient = parameter.Sekundaer?.Pasient;

			if (!string.IsNullOrWhiteSpace(parameter.AnsvarligLegeHprId))
			{
				// Pads the responsible doctor's HPR id with leading zeros to nine characters and
				// writes it back into the request, so "12345" becomes "000012345".
				parameter.AnsvarligLegeHprId = parameter.AnsvarligLegeHprId.PadLeft(9, '0');
			}

			var ansvarligLegeHprIdToValidate = parameter.AnsvarligLegeHprId;

			// Collects the HPR ids of each patient's Fastlege role; these lists are null when the
			// patient is missing, which the first branch below handles before they are used.
			var primaryPatientFastlegeHpr = primaryPatient?.AnsvarligLege.Where(x => x.Rolle == CodingSystems.RoleToPatientM25.Fastlege).Select(x => x.Hpr).ToList();
			var secondaryPatientFastlegeHpr = secondaryPatient?.AnsvarligLege.Where(x => x.Rolle == CodingSystems.RoleToPatientM25.Fastlege).Select(x => x.Hpr).ToList();

			try
			{
				// Both patients must be present and have valid ids before the HPR checks run.
				if (primaryPatient == null || secondaryPatient == null || !patientValidator.ValidatePatientId(primaryPatient, configurationService.IsPatientXxxIdRequired()) || !patientValidator.ValidatePatientId(secondaryPatient, configurationService.IsPatientXxxIdRequired()))
				{
					validationResult = new ValidationResult<TEpjApiSvar>(ReturnCode.PatientIdentifierMissing, null, null, null, false);
				}
				else if (primaryPatientFastlegeHpr.Any(x => !string.IsNullOrEmpty(x) && x.Length > 10))
				{
					validationResult = new ValidationResult<TEpjApiSvar>(ReturnCode.OtherContentError, null, null, null, false) { EpjApiSvar = { Feilmelding = I18N.EpjApiInvalidFastlegeHprId(primaryPatientFastlegeHpr.FirstOrDefault(x => !string.IsNullOrEmpty(x) && x.Length > 10)) } };
				}
				else if (secondaryPatientFastlegeHpr.Any(x => !string.IsNullOrEmpty(x) && x.Length > 10))
				{
					validationResult = new ValidationResult<TEpjApiSvar>(ReturnCode.OtherContentError, null, null, null, false) { EpjApiSvar = { Feilmelding = I18N.EpjApiInvalidFastlegeHprId(secondaryPatientFastlegeHpr.FirstOrDefault(x => !string.IsNullOrEmpty(x) && x.Length > 10)) } };
				}
				else
				{
					// Passes both patients' raw XML and the padded HPR id to the merge service.
					var mergeResult = patientMergeService.MergePatients(primaryPatient.Untyped, secondaryPatient.Untyped, ansvarligLegeHprIdToValidate, true);

					if (!mergeResult.Success)
					{
						validationResult = new ValidationResult<TEpjApiSvar>(ReturnCode.OtherContentError, null, null, null, false) { EpjApiSvar = { Feilmelding = I18N.EpjApiMergePatientsError(mergeResult.Info) } };
					}
				}
			}
			catch (Exception e)
			{
				if (e.GetType().IsGenericType && e.GetType().GetGenericTypeDefinition() == typeof(FaultException<>))
				{
					if (((dynamic)e).Detail is ClientAndServerVersionMismatchFault)
					{
						validationResult = new ValidationResult<TEpjApiSvar>(ReturnCode.InternalSystemError, null, null, null, false) { EpjApiSvar = { Feilmelding = I18N.EpjApiClientAndServerVersionMismatchFault, InternFeilmelding = e.ToString() } };
					}
					else
					{
						throw;
					}
				}
				else
				{
					throw;
				}
			}


			return validationResult;
		}

		/// <summary>
		/// Valid when the patient has no active discharge or its active discharge is Submitted,
		/// which gives code 0; any other status gives code 4.
		/// </summary>
		private ValidationResult<TEpjApiSvar> ValidatePatientDischarge<TEpjApiSvar>(Guid patientId) where TEpjApiSvar : IEpjApiSvar, new()
		{
			var ret = wcfPatientDischargeService.GetActiveDischarge(patientId);

			var valid = ret == null || ret.Status == PatientDischargeStatus.Submitted;
			return new ValidationResult<TEpjApiSvar>(valid ? 0 : 4, null, null, null, valid);
		}

		/// <summary>
		/// Parses each entry's base64 ReseptDokLegemiddel as the M1 document type and returns on
		/// the first schema validation error, using its message.
		/// </summary>
		private ValidationResult<TEpjApiSvar> ValidateLibOppforings<TEpjApiSvar>(IList<LibOppforing> libOppforings) where TEpjApiSvar : IEpjApiSvar, new()
		{
			foreach (var libOppforing in libOppforings)
			{
				// Only XmlSchemaValidationException becomes a validation answer; any other
				// exception escapes to the caller.
				try
				{
					tryToParseAndValidateXmlFromBase64.TryParseAndValidateXml<FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel>(libOppforing.ReseptDokLegemiddel.TypedValue, true);
				}
				catch (XmlSchemaValidationException e)
				{
					return new ValidationResult<TEpjApiSvar>(ReturnCode.XmlDocumentNotValid, null, null, null, false) {Message = e.Message};
				}
			}

			return new ValidationResult<TEpjApiSvar>(ReturnCode.Ok, null, null, null, true);
		}

		#endregion
	}
}
