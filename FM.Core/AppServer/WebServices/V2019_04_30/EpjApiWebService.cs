/*
 * Serves a set of request/response operations by turning each web-service contract object into its
 * DataModel.EpjApi counterpart, checking the caller's LoginInfo, and passing valid requests on to
 * the IWcfNewEpjApiService resolved from the service locator. Every operation except Ping runs the
 * same steps inside the base class's Execute. It converts the request in and validates the login.
 * It then either takes the validation's ready-made response or calls the backend with the untyped
 * request and casts the reply, and finally converts the response back to the contract type. The
 * only shared state is the locator, fetched once in the constructor; the backend service and the
 * institution cache are looked up again on every call.
 */
using FM.Common.Framework;
using StructureMap;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;

namespace FM.Core.AppServer.WebServices.V2019_04_30
{
	using DataModel = FM.Common.DataModel;

	/// <summary>
	/// Implements IEpjApiWebService on top of BaseEpjApiWebService, whose Execute wraps the body of
	/// every operation here except Ping.
	/// </summary>
	public class EpjApiWebService : BaseEpjApiWebService, IEpjApiWebService
	{
		/// <summary>
		/// Resolved once per service instance and reused by every operation and by
		/// CommonValidation; the services it hands out are not kept here but fetched from it on
		/// each request.
		/// </summary>
		private readonly IServiceLocator locator;

		#region ------------ Constructors ------------

		public EpjApiWebService()
		{
			// Comes from StructureMap's static ObjectFactory, so the container must already know
			// how to build an IServiceLocator when this service is constructed, otherwise
			// GetInstance throws.
			locator = ObjectFactory.GetInstance<IServiceLocator>();
		}
		#endregion

		/// <summary>
		/// Health check that returns the fixed reply text with inputString appended; a null input
		/// formats as an empty string. It runs outside Execute and touches neither validation nor
		/// the backend.
		/// </summary>
		public string Ping(string inputString)
		{
			return string.Format("Pong in response of a ping: {0}", inputString);
		}

		/// <summary>
		/// Template for the methods below: the contract parameter is converted to
		/// DataModel.EpjApi.LesCave, its LoginInfo is checked, and only on success is the backend
		/// reached.
		/// </summary>
		public LesCaveSvar LesCave(LesCave parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesCave>(parameter);
				// The type argument fixes the response type carried in the validation result,
				// which lets validationResult.EpjApiSvar stand in directly for the backend's reply
				// on failure.
				var validationResult = CommonValidation<DataModel.EpjApi.LesCaveSvar>(sourceParameter.LoginInfo);
				// A failed login check short-circuits here and the backend is never called.
				// Otherwise the untyped request goes to the backend and its reply is cast back;
				// the cast throws InvalidCastException if another type comes back.
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.LesCaveSvar)locator.Get<IWcfNewEpjApiService>().LesCave(sourceParameter.Untyped);
				// The conversion back runs on both branches, so a rejected login still yields a
				// LesCaveSvar in the contract type.
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesCaveSvar>(result);
			});
		}

		/// <summary>
		/// Same flow as LesCave, with the LesVarslinger request and response types.
		/// </summary>
		public LesVarslingerSvar LesVarslinger(LesVarslinger parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesVarslinger>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.LesVarslingerSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.LesVarslingerSvar)locator.Get<IWcfNewEpjApiService>().LesVarslinger(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesVarslingerSvar>(result);
			});
		}

		/// <summary>
		/// Same flow as LesCave, with the LesTakst request and response types.
		/// </summary>
		public LesTakstSvar LesTakst(LesTakst parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesTakst>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.LesTakstSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.LesTakstSvar)locator.Get<IWcfNewEpjApiService>().LesTakst(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesTakstSvar>(result);
			});
		}

		/// <summary>
		/// Differs from the others only in the backend call, which takes convertM1ToV24 from the
		/// caller plus a third argument fixed at false; nothing in this method branches on either
		/// value.
		/// </summary>
		public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesVarerIBruk>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.LesVarerIBrukSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.LesVarerIBrukSvar)locator.Get<IWcfNewEpjApiService>().LesVarerIBruk(sourceParameter.Untyped, convertM1ToV24, false);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesVarerIBrukSvar>(result);
			});
		}

		/// <summary>
		/// Write operations use the same LoginInfo check, so an invalid login never reaches the
		/// backend's SkrivBrukerInfo.
		/// </summary>
		public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivBrukerInfo>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.SkrivBrukerInfoSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.SkrivBrukerInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivBrukerInfo(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<SkrivBrukerInfoSvar>(result);
			});
		}

		public SkrivCaveSvar SkrivCave(SkrivCave parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivCave>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.SkrivCaveSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.SkrivCaveSvar)locator.Get<IWcfNewEpjApiService>().SkrivCave(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<SkrivCaveSvar>(result);
			});
		}

		public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivKorrespondanseInfo>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.SkrivKorrespondanseInfoSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.SkrivKorrespondanseInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivKorrespondanseInfo(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<SkrivKorrespondanseInfoSvar>(result);
			});
		}

		public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesSisteVibCaveOppdatering>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.LesSisteVibCaveOppdateringSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.LesSisteVibCaveOppdateringSvar)locator.Get<IWcfNewEpjApiService>().LesSisteVibCaveOppdatering(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesSisteVibCaveOppdateringSvar>(result);
			});
		}

		public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesAntallMeldingerForSignering>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.LesAntallMeldingerForSigneringSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.LesAntallMeldingerForSigneringSvar)locator.Get<IWcfNewEpjApiService>().LesAntallMeldingerForSignering(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesAntallMeldingerForSigneringSvar>(result);
			});
		}

		/// <summary>
		/// Same flow as LesCave; the login check runs before the backend's SlaSammenPasienter is
		/// called.
		/// </summary>
		public SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SlaSammenPasienter>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.SlaSammenPasienterSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.SlaSammenPasienterSvar)locator.Get<IWcfNewEpjApiService>().SlaSammenPasienter(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<SlaSammenPasienterSvar>(result);
			});
		}

		public SkrivPasientSvar SkrivPasient(SkrivPasient parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivPasient>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.SkrivPasientSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.SkrivPasientSvar)locator.Get<IWcfNewEpjApiService>().SkrivPasient(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<SkrivPasientSvar>(result);
			});
		}

		public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesPasientStatus>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.LesPasientStatusSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.LesPasientStatusSvar)locator.Get<IWcfNewEpjApiService>().LesPasientStatus(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesPasientStatusSvar>(result);
			});
		}

		/// <summary>
		/// Same flow as LesCave, with the SkrivLibVedUtskrivning request and response types.
		/// </summary>
		public SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivning(SkrivLibVedUtskrivning parameter)
		{
			return Execute(() =>
			{
				var sourceParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivLibVedUtskrivning>(parameter);
				var validationResult = CommonValidation<DataModel.EpjApi.SkrivLibVedUtskrivningSvar>(sourceParameter.LoginInfo);
				var result =
					!validationResult.IsValid ?
						validationResult.EpjApiSvar :
						(DataModel.EpjApi.SkrivLibVedUtskrivningSvar)locator.Get<IWcfNewEpjApiService>().SkrivLibVedUtskrivning(sourceParameter.Untyped);
				return DataModel.Xsd.EpjApiConverter.ConvertSimilar<SkrivLibVedUtskrivningSvar>(result);
			});
		}

		/// <summary>
		/// Shared by every operation. It delegates to LoginInfoValidationHelper.IsValid and hands
		/// it the IInstitutionCache, resolved afresh from the locator on each call. TEpjApiSvar
		/// picks the response type carried in the result, which callers return unchanged when
		/// IsValid is false. The IEpjApiSvar and new() constraints limit it to response types with
		/// a parameterless constructor.
		/// </summary>
		private DataModel.ValidationResult<TEpjApiSvar> CommonValidation<TEpjApiSvar>(DataModel.EpjApi.LoginInfo loginInfo)
			where TEpjApiSvar : DataModel.EpjApi.IEpjApiSvar, new()
		{
			return DataModel.EpjApi.ValidatorHelpers.LoginInfoValidationHelper.IsValid<TEpjApiSvar>(loginInfo, locator.Get<DataModel.EpjApi.IInstitutionCache>());
		}
	}
}
