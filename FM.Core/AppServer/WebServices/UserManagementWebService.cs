/*
 * Serves EPJ user-management calls that take and return XML strings. SkrivBrukerinfo parses and
 * validates the incoming document, checks each user with Validate, and then creates or updates
 * every user. LesBrukerInfo looks up one user by name and builds that user's info. Repositories
 * and services come from the service locator and are used inside a RequestScope, and both results
 * and errors are reported through Returkode and Feilmelding in the returned document.
 */
using System;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic;
using FM.Core.Repositories;
using StructureMap;
using FM.Common.DataModel.ApiCodes;

namespace FM.Core.AppServer.WebServices
{
	public class UserManagementWebService : IUserManagementWebService
	{
		private readonly IServiceLocator locator;

		public UserManagementWebService()
		{
			locator = ObjectFactory.GetInstance<IServiceLocator>();
		}

		public string Ping()
		{
			return "Pong";
		}

		public string SkrivBrukerinfo(string parameter)
		{
			IParseAndValidateXml parseAndValidateXml = locator.Get<IParseAndValidateXml>();

			var response = new SkrivBrukerInfoSvar { Returkode = ReturnCode.Ok };

			// Processing goes on only if response.Returkode is still Ok after parsing, so a failed
			// parse returns that response as it is.
			var element = parseAndValidateXml.TryParseAndValidateXml<SkrivBrukerInfo>(parameter, response);

			if (response.Returkode == ReturnCode.Ok)
			{
				var func = ProcessSkrivBrukerInfo((SkrivBrukerInfo)element);

				// The processing result replaces response only if IsResponseValid accepts it.
				// Otherwise response is returned as it stands after that check.
				if (parseAndValidateXml.IsResponseValid(func, response))
					response = func;
			}
			return response.ToString();
		}

		public string LesBrukerInfo(string username)
		{
			var response = new LesBrukerInfoSvar { Returkode = ReturnCode.Ok };

			// A blank or whitespace-only name is rejected before any repository access.
			if (string.IsNullOrWhiteSpace(username))
			{
				response.Returkode = ReturnCode.OtherContentError;
				response.Feilmelding = "brukernavn må fylles ut";
			}
			else
			{
				using (new RequestScope())
				{
					var user = locator.Get<IUserRepository>().GetUserByUserName(username);

					if (user == null)
					{
						response.Returkode = ReturnCode.OtherContentError;
						response.Feilmelding = "bruker finnes ikke";
					}
					else
					{
						var userCreator = locator.Get<IUserCreator>();
						response.BrukerInfo = userCreator.CreateBrukerInfo(user);
					}
				}
			}

			return response.ToString();
		}

		private SkrivBrukerInfoSvar ProcessSkrivBrukerInfo(SkrivBrukerInfo parameter)
		{
			// An invalid request returns XmlDocumentNotValid with the validation message as
			// InternFeilmelding, and no user is written.
			var validationResult = Validate(parameter);

			if (!validationResult.Successful)
			{
				return new SkrivBrukerInfoSvar
				{
					Returkode = ReturnCode.XmlDocumentNotValid,
					Feilmelding = "Inputparametrene fra EPJ systemet kunne ikke valideres.",
					InternFeilmelding = validationResult.ErrorMessage
				};
			}

			// All users are written through one IWcfUserService inside a single RequestScope, in
			// input order.
			using (new RequestScope())
			{
				var userService = locator.Get<IWcfUserService>();

				foreach (var item in parameter.BrukerInfo)
				{
					userService.UpdateOrCreateUser(item.Untyped);
				}
			}

			return new SkrivBrukerInfoSvar { Returkode = ReturnCode.Ok };
		}

		/// <summary>
		/// Checks users in order and returns on the first failed check, so only one error is
		/// reported. An empty BrukerInfo list passes. The two role checks run after ValidateCsList,
		/// so they only see a non-empty role list with no blank codes.
		/// </summary>
		public static IValidationResponse Validate(SkrivBrukerInfo input)
		{
			foreach (var b in input.BrukerInfo)
			{
				if (string.IsNullOrWhiteSpace(b.BrukerNavn))
				{
					return new ValidationResponse(false, "Brukernavn ikke spesifisert.", null);
				}
				if (string.IsNullOrWhiteSpace(b.Status.V))
				{
					return new ValidationResponse(false, "Status ikke spesifisert.", null);
				}
				if (string.IsNullOrWhiteSpace(b.Passord))
				{
					return new ValidationResponse(false, "Passord ikke spesifisert.", null);
				}
				if (!ValidateCsList(b.Role))
				{
					return new ValidationResponse(false, "Ugyldig eller ingen rolle spesifisert.", null);
				}
				if (!ValidateIds(b.Id))
				{
					return new ValidationResponse(false, "Ugyldig identifikator.", null);
				}
				if (!ValidateUserIsNotBothDoctorAndNurseOrAssistant(b.Role))
				{
					return new ValidationResponse(false, "Bruker kan ikke både være lege og medarbeider.", null);
				}
				if (!ValidateUserRolesAreDefined(b.Role))
				{
					return new ValidationResponse(false, "Brukertype er ukjent.", null);
				}
			}

			return new ValidationResponse();
		}

		private static bool ValidateUserRolesAreDefined(System.Collections.Generic.IEnumerable<CS> roles)
		{
			return roles.All(r => UserType.IsValidType(r));
		}

		/// <summary>
		/// Counts how many of the seven listed roles appear, so repeats of one role count once and
		/// roles outside the seven are ignored. Example: Doctor and Nurse give 2 and fail; Doctor
		/// listed twice gives 1 and passes.
		/// </summary>
		private static bool ValidateUserIsNotBothDoctorAndNurseOrAssistant(System.Collections.Generic.IEnumerable<CS> roles)
		{
			var isDoctor = roles.Any(r => r.V == UserType.Doctor.V);
			var isDentist = roles.Any(r => r.V == UserType.Dentist.V);
			var isAssistant = roles.Any(r => r.V == UserType.Assistant.V);
			var isNurse = roles.Any(r => r.V == UserType.Nurse.V);
			var isMidwife = roles.Any(r => r.V == UserType.Midwife.V);
			var isHelsesoster = roles.Any(r => r.V == UserType.Helsesoster.V);
			var isReadonly = roles.Any(r => r.V == UserType.ReadOnly.V);

			var count = isDoctor ? 1 : 0;
			count = isDentist ? count + 1 : count;
			count = isAssistant ? count + 1 : count;
			count = isNurse ? count + 1 : count;
			count = isMidwife ? count + 1 : count;
			count = isHelsesoster ? count + 1 : count;
			count = isReadonly ? count + 1 : count;

			return count <= 1;
		}

		/// <summary>
		/// Returns true for an empty list. It stops at the first ident that has a blank Id or a
		/// TypeId not in Identity.AllIdentities.
		/// </summary>
		private static bool ValidateIds(System.Collections.Generic.IEnumerable<Ident> list)
		{
			var isValid = true;

			foreach (var id in list)
			{
				isValid = !string.IsNullOrWhiteSpace(id.Id) && IsTypeIdValid(id.TypeId);

				if (!isValid) break;
			}

			return isValid;
		}

		private static bool IsTypeIdValid(CV typeId)
		{
			return Identity.AllIdentities.Contains(typeId);
		}

		/// <summary>
		/// Requires at least one code, and no code with a blank V.
		/// </summary>
		private static bool ValidateCsList(System.Collections.Generic.IEnumerable<CS> list)
		{
			return list.Any() && !list.Where(cs => string.IsNullOrWhiteSpace(cs.V)).Any();
		}
	}
}
