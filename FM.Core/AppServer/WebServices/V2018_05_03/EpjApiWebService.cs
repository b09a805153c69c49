/*
 * Exposes patient-record operations as a web service and relays each call to an internal service.
 * Each operation's request and response types are data contracts in the service's own namespace.
 * Inside the base class's Execute, the wire request is converted with ConvertSimilar to the
 * matching Common.DataModel.EpjApi type, and its LoginInfo is checked by CommonValidation. Then
 * either the validation's error answer or the internal service's answer is converted back to the
 * wire response type. The service locator obtained in the constructor is the one piece of state
 * that all operations share.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.EpjApi.ValidatorHelpers;
using FM.Common.DataModel.Xsd;
using FM.Common.Framework;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03
{
	/// <summary>
	/// Request contract carrying a single Pasient, serialized under the same contract namespace as
	/// the service's other wire types.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03", Name = "MergePasient")]
	public class MergePasient
	{
		[DataMember]
		public Pasient Pasient
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Response contract for SlaSammenPasienter; it declares no members of its own, so everything
	/// it carries comes from typeSvar, under its own contract name.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name = "SlaSammenPasienterSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
	public class SlaSammenPasienterSvar : typeSvar
	{
	}
	/// <summary>
	/// The only field is locator, and each operation looks up the internal service through it on
	/// every call.
	/// </summary>
	public class EpjApiWebService : BaseEpjApiWebService, IEpjApiWebService
	{
		/// <summary>
		/// Set once in the constructor and read by every operation and by CommonValidation to reach
		/// the internal service and the institution cache.
		/// </summary>
		private readonly IServiceLocator locator;

		public EpjApiWebService()
		{
			// Resolves the locator from the StructureMap container when the service instance is
			// created, so the container must already be configured before the first instance is
			// built.
			locator = StructureMap.ObjectFactory.GetInstance<IServiceLocator>();
		}

		public string Ping(string inputString)
		{
			// Needs no login and calls no other service; a null input is formatted as empty text,
			// so the reply is the fixed prefix followed by nothing.
			return string.Format("Pong in response of a ping: {0}", inputString);
		}

		public LesCaveSvar LesCave(LesCave parameter)
		{
			return Execute(() =>
			{
				// Conversion comes first because the LoginInfo checked on the next line is read
				// from the converted object, not from the wire request.
				var foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.LesCave>();
				var result = CommonValidation<Common.DataModel.EpjApi.LesCaveSvar>(foo.LoginInfo);
				// When validation fails, the internal service is never resolved or called; the
				// helper's error answer is converted to the wire type and returned. When it
				// passes, the untyped request goes to the internal LesCave, and the result is cast
				// to the Common answer type. An answer of any other type throws
				// InvalidCastException inside Execute.
				return !result.IsValid
					? result.EpjApiSvar.ConvertSimilar<LesCaveSvar>()
					: ((Common.DataModel.EpjApi.LesCaveSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().LesCave(foo.Untyped)).ConvertSimilar<LesCaveSvar>();
			});
		}

		public LesVarslingerSvar LesVarslinger(LesVarslinger parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.LesVarslinger foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.LesVarslinger>();
				ValidationResult<Common.DataModel.EpjApi.LesVarslingerSvar> fail = CommonValidation<Common.DataModel.EpjApi.LesVarslingerSvar>(foo.LoginInfo);
				// Same validate-then-relay path as LesCave; only the request and answer types
				// differ.
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<LesVarslingerSvar>()
					: ((Common.DataModel.EpjApi.LesVarslingerSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().LesVarslinger(foo.Untyped)).ConvertSimilar<LesVarslingerSvar>();
			});
		}

		public LesTakstSvar LesTakst(LesTakst parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.LesTakst foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.LesTakst>();
				ValidationResult<Common.DataModel.EpjApi.LesTakstSvar> fail = CommonValidation<Common.DataModel.EpjApi.LesTakstSvar>(foo.LoginInfo);
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<LesTakstSvar>()
					: ((Common.DataModel.EpjApi.LesTakstSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().LesTakst(foo.Untyped)).ConvertSimilar<LesTakstSvar>();
			});
		}

		public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.LesVarerIBruk foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.LesVarerIBruk>();
				ValidationResult<Common.DataModel.EpjApi.LesVarerIBrukSvar> fail = CommonValidation<Common.DataModel.EpjApi.LesVarerIBrukSvar>(foo.LoginInfo);
				// This is the one operation here whose internal call takes three arguments: the
				// caller's convertM1ToV24 flag passed on unchanged, then a fixed false.
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<LesVarerIBrukSvar>()
					: ((Common.DataModel.EpjApi.LesVarerIBrukSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>()
						.LesVarerIBruk(foo.Untyped, convertM1ToV24, false))
						.ConvertSimilar<LesVarerIBrukSvar>();
			});
		}

		public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.SkrivBrukerInfo foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.SkrivBrukerInfo>();
				ValidationResult<Common.DataModel.EpjApi.SkrivBrukerInfoSvar> fail = CommonValidation<Common.DataModel.EpjApi.SkrivBrukerInfoSvar>(foo.LoginInfo);
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<SkrivBrukerInfoSvar>()
					: ((Common.DataModel.EpjApi.SkrivBrukerInfoSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().SkrivBrukerInfo(foo.Untyped)).ConvertSimilar<SkrivBrukerInfoSvar>();
			});
		}

		public SkrivCaveSvar SkrivCave(SkrivCave parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.SkrivCave foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.SkrivCave>();
				ValidationResult<Common.DataModel.EpjApi.SkrivCaveSvar> fail = CommonValidation<Common.DataModel.EpjApi.SkrivCaveSvar>(foo.LoginInfo);
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<SkrivCaveSvar>()
					: ((Common.DataModel.EpjApi.SkrivCaveSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().SkrivCave(foo.Untyped)).ConvertSimilar<SkrivCaveSvar>();
			});
		}

		public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.SkrivKorrespondanseInfo foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.SkrivKorrespondanseInfo>();
				ValidationResult<Common.DataModel.EpjApi.SkrivKorrespondanseInfoSvar> fail = CommonValidation<Common.DataModel.EpjApi.SkrivKorrespondanseInfoSvar>(foo.LoginInfo);
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<SkrivKorrespondanseInfoSvar>()
					: ((Common.DataModel.EpjApi.SkrivKorrespondanseInfoSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().SkrivKorrespondanseInfo(foo.Untyped)).ConvertSimilar<SkrivKorrespondanseInfoSvar>();
			});
		}

		public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.LesSisteVibCaveOppdatering foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.LesSisteVibCaveOppdatering>();
				ValidationResult<Common.DataModel.EpjApi.LesSisteVibCaveOppdateringSvar> fail = CommonValidation<Common.DataModel.EpjApi.LesSisteVibCaveOppdateringSvar>(foo.LoginInfo);
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<LesSisteVibCaveOppdateringSvar>()
					: ((Common.DataModel.EpjApi.LesSisteVibCaveOppdateringSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().LesSisteVibCaveOppdatering(foo.Untyped)).ConvertSimilar<LesSisteVibCaveOppdateringSvar>();
			});
		}

		public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.LesAntallMeldingerForSignering foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.LesAntallMeldingerForSignering>();
				ValidationResult<Common.DataModel.EpjApi.LesAntallMeldingerForSigneringSvar> fail = CommonValidation<Common.DataModel.EpjApi.LesAntallMeldingerForSigneringSvar>(foo.LoginInfo);
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<LesAntallMeldingerForSigneringSvar>()
					: ((Common.DataModel.EpjApi.LesAntallMeldingerForSigneringSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().LesAntallMeldingerForSignering(foo.Untyped)).ConvertSimilar<LesAntallMeldingerForSigneringSvar>();
			});
		}

		public SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.SlaSammenPasienter foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.SlaSammenPasienter>();
				ValidationResult<Common.DataModel.EpjApi.SlaSammenPasienterSvar> fail = CommonValidation<Common.DataModel.EpjApi.SlaSammenPasienterSvar>(foo.LoginInfo);
				// Same path again: the internal answer is cast to the Common
				// SlaSammenPasienterSvar before being converted to the empty response contract
				// declared at the top of this file.
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<SlaSammenPasienterSvar>()
					: ((Common.DataModel.EpjApi.SlaSammenPasienterSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>()
						.SlaSammenPasienter(foo.Untyped))
						.ConvertSimilar<SlaSammenPasienterSvar>();
			});
		}

		public SkrivPasientSvar SkrivPasient(SkrivPasient parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.SkrivPasient foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.SkrivPasient>();
				ValidationResult<Common.DataModel.EpjApi.SkrivPasientSvar> fail = CommonValidation<Common.DataModel.EpjApi.SkrivPasientSvar>(foo.LoginInfo);
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<SkrivPasientSvar>()
					: ((Common.DataModel.EpjApi.SkrivPasientSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().SkrivPasient(foo.Untyped)).ConvertSimilar<SkrivPasientSvar>();
			});
		}


		public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter)
		{
			return Execute(() =>
			{
				Common.DataModel.EpjApi.LesPasientStatus foo = parameter.ConvertSimilar<Common.DataModel.EpjApi.LesPasientStatus>();
				ValidationResult<Common.DataModel.EpjApi.LesPasientStatusSvar> fail = CommonValidation<Common.DataModel.EpjApi.LesPasientStatusSvar>(foo.LoginInfo);
				return !fail.IsValid
					? fail.EpjApiSvar.ConvertSimilar<LesPasientStatusSvar>()
					: ((Common.DataModel.EpjApi.LesPasientStatusSvar)locator.Get<Common.ClientServerApi.IWcfNewEpjApiService>().LesPasientStatus(foo.Untyped)).ConvertSimilar<LesPasientStatusSvar>();
			});
		}

		/// <summary>
		/// Shared login check used by every operation. It passes the LoginInfo and the institution
		/// cache taken from the locator to LoginInfoValidationHelper.IsValid. TEpjApiSvar fixes the
		/// type of error answer carried in the result, and the new() constraint requires that type
		/// to have a parameterless constructor.
		/// </summary>
		private ValidationResult<TEpjApiSvar> CommonValidation<TEpjApiSvar>(Common.DataModel.EpjApi.LoginInfo loginInfo) where TEpjApiSvar : IEpjApiSvar, new()
		{
			return LoginInfoValidationHelper.IsValid<TEpjApiSvar>(loginInfo, locator.Get<IInstitutionCache>());
		}
	}
}
