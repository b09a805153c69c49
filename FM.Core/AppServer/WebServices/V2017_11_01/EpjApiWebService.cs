/*
 * Exposes one version of a SOAP-style EPJ API. Every operation follows the same path: the incoming
 * wire object is converted to the matching internal EpjApi type, and its LoginInfo is checked
 * against the institution cache. The request is then passed in untyped form to an
 * IWcfNewEpjApiService resolved through the service locator, and the typed reply is converted back
 * to the wire type. Each operation body runs inside the Execute wrapper from BaseEpjApiWebService.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Xsd;
using FM.Common.DataModel.EpjApi.ValidatorHelpers;
using FM.Common.Framework;
using EpjApi = FM.Common.DataModel.EpjApi;

namespace FM.Core.AppServer.WebServices.V2017_11_01
{
    /// <summary>
    /// Holds no per-request state beyond the locator, so each operation depends only on its
    /// parameter and on what the locator returns.
    /// </summary>
    public class EpjApiWebService : BaseEpjApiWebService, IEpjApiWebService
    {
        /// <summary>
        /// Resolved once per instance and used for every service and cache lookup, so what the
        /// operations reach depends entirely on the container configuration.
        /// </summary>
        private readonly IServiceLocator locator;

        /// <summary>
        /// Pulls the locator from the global StructureMap container, so that container must be
        /// configured before an instance is created.
        /// </summary>
        public EpjApiWebService()
        {
            locator = StructureMap.ObjectFactory.GetInstance<IServiceLocator>();
        }

        /// <summary>
        /// Echoes the input back inside a fixed sentence with no validation or service call; a null
        /// input yields the sentence ending in ": " because interpolation renders null as an empty
        /// string.
        /// </summary>
        public string Ping(string inputString)
        {
            return $"Pong in response of a ping: {inputString}";
        }

        /// <summary>
        /// For example, a LesCave whose login fails validation never reaches the backend: the
        /// failed EpjApiSvar is converted to LesCaveSvar and returned. A valid one is forwarded,
        /// and the backend's reply is cast and converted back.
        /// </summary>
        public LesCaveSvar LesCave(LesCave parameter)
        {
            return Execute(() =>
            {
                // Conversion must come first because LoginInfo is read from the typed object, not
                // from the wire parameter.
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.LesCave>(parameter);

                // The type argument picks the reply type the validator fills on failure, so it
                // must match the operation's own Svar type.
                var validationResult = CommonValidation<EpjApi.LesCaveSvar>(typedInput.LoginInfo);

                if(!validationResult.IsValid)
                {
                    // On failure the response carries the validator's reply instead of data, and
                    // the backend service is not called.
                    return EpjApiConverter.ConvertSimilar<LesCaveSvar>(validationResult.EpjApiSvar);
                }

                // The service is resolved on every call rather than cached, and it takes and
                // returns untyped objects; if it returns anything other than EpjApi.LesCaveSvar,
                // the cast throws InvalidCastException inside Execute.
                var typedOutput = (EpjApi.LesCaveSvar)locator.Get<IWcfNewEpjApiService>().LesCave(typedInput.Untyped);

                return EpjApiConverter.ConvertSimilar<LesCaveSvar>(typedOutput);
            });

        }

        public LesVarslingerSvar LesVarslinger(LesVarslinger parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.LesVarslinger>(parameter);

                var validationResult = CommonValidation<EpjApi.LesVarslingerSvar>(typedInput.LoginInfo);

                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesVarslingerSvar>(validationResult.EpjApiSvar);
                }

                var typedOutput = (EpjApi.LesVarslingerSvar)locator.Get<IWcfNewEpjApiService>().LesVarslinger(typedInput.Untyped);

                return EpjApiConverter.ConvertSimilar<LesVarslingerSvar>(typedOutput);
            });

        }

        public LesTakstSvar LesTakst(LesTakst parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.LesTakst>(parameter);

                var validationResult = CommonValidation<EpjApi.LesTakstSvar>(typedInput.LoginInfo);

                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesTakstSvar>(validationResult.EpjApiSvar);
                }

                var typedOutput = (EpjApi.LesTakstSvar)locator.Get<IWcfNewEpjApiService>().LesTakst(typedInput.Untyped);

                return EpjApiConverter.ConvertSimilar<LesTakstSvar>(typedOutput);
            });

        }

        /// <summary>
        /// Identical to the other operations except that convertM1ToV24 is passed straight through
        /// to the backend call.
        /// </summary>
        public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.LesVarerIBruk>(parameter);

                var validationResult = CommonValidation<EpjApi.LesVarerIBrukSvar>(typedInput.LoginInfo);

                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesVarerIBrukSvar>(validationResult.EpjApiSvar);
                }

                // The third argument is fixed to false for this endpoint, so callers of this
                // version cannot change it.
                var typedOutput = (EpjApi.LesVarerIBrukSvar)locator.Get<IWcfNewEpjApiService>().LesVarerIBruk(typedInput.Untyped, convertM1ToV24, false);

                return EpjApiConverter.ConvertSimilar<LesVarerIBrukSvar>(typedOutput);
            });

        }

        public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.SkrivBrukerInfo>(parameter);

                var validationResult = CommonValidation<EpjApi.SkrivBrukerInfoSvar>(typedInput.LoginInfo);

                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SkrivBrukerInfoSvar>(validationResult.EpjApiSvar);
                }

                var typedOutput = (EpjApi.SkrivBrukerInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivBrukerInfo(typedInput.Untyped);

                return EpjApiConverter.ConvertSimilar<SkrivBrukerInfoSvar>(typedOutput);
            });

        }

        public SkrivCaveSvar SkrivCave(SkrivCave parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.SkrivCave>(parameter);

                var validationResult = CommonValidation<EpjApi.SkrivCaveSvar>(typedInput.LoginInfo);

                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SkrivCaveSvar>(validationResult.EpjApiSvar);
                }

                var typedOutput = (EpjApi.SkrivCaveSvar)locator.Get<IWcfNewEpjApiService>().SkrivCave(typedInput.Untyped);

                return EpjApiConverter.ConvertSimilar<SkrivCaveSvar>(typedOutput);
            });

        }

        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.SkrivKorrespondanseInfo>(parameter);

                var validationResult = CommonValidation<EpjApi.SkrivKorrespondanseInfoSvar>(typedInput.LoginInfo);

                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SkrivKorrespondanseInfoSvar>(validationResult.EpjApiSvar);
                }

                var typedOutput = (EpjApi.SkrivKorrespondanseInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivKorrespondanseInfo(typedInput.Untyped);

                return EpjApiConverter.ConvertSimilar<SkrivKorrespondanseInfoSvar>(typedOutput);
            });
        }

        /// <summary>
        /// The same convert, validate, forward and convert-back sequence as LesCave, written
        /// without blank lines.
        /// </summary>
        public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.LesSisteVibCaveOppdatering>(parameter);
                var validationResult = CommonValidation <EpjApi.LesSisteVibCaveOppdateringSvar> (typedInput.LoginInfo);
                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesSisteVibCaveOppdateringSvar>(validationResult.EpjApiSvar);
                }
                var typedOutput = (EpjApi.LesSisteVibCaveOppdateringSvar)locator.Get<IWcfNewEpjApiService>().LesSisteVibCaveOppdatering(typedInput.Untyped);
                return EpjApiConverter.ConvertSimilar<LesSisteVibCaveOppdateringSvar>(typedOutput);
            });
        }

        public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.LesAntallMeldingerForSignering>(parameter);
                var validationResult = CommonValidation<EpjApi.LesAntallMeldingerForSigneringSvar>(typedInput.LoginInfo);
                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesAntallMeldingerForSigneringSvar>(validationResult.EpjApiSvar);
                }
                var typedOutput = (EpjApi.LesAntallMeldingerForSigneringSvar)locator.Get<IWcfNewEpjApiService>().LesAntallMeldingerForSignering(typedInput.Untyped);
                return EpjApiConverter.ConvertSimilar<LesAntallMeldingerForSigneringSvar>(typedOutput);
            });
        }

        /// <summary>
        /// The validation-first order matters most for write operations like this one and
        /// SkrivPasient, since a rejected login must not reach the backend call.
        /// </summary>
        public SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.SlaSammenPasienter>(parameter);
                var validationResult = CommonValidation<EpjApi.SlaSammenPasienterSvar> (typedInput.LoginInfo);
                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SlaSammenPasienterSvar>(validationResult.EpjApiSvar);
                }
                var typedOutput = (EpjApi.SlaSammenPasienterSvar)locator.Get<IWcfNewEpjApiService>().SlaSammenPasienter(typedInput.Untyped);
                return EpjApiConverter.ConvertSimilar<SlaSammenPasienterSvar>(typedOutput);
            });
        }

        public SkrivPasientSvar SkrivPasient(SkrivPasient parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.SkrivPasient>(parameter);
                var validationResult = CommonValidation<EpjApi.SkrivPasientSvar> (typedInput.LoginInfo);
                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SkrivPasientSvar>(validationResult.EpjApiSvar);
                }
                var typedOutput = (EpjApi.SkrivPasientSvar)locator.Get<IWcfNewEpjApiService>().SkrivPasient(typedInput.Untyped);
                return EpjApiConverter.ConvertSimilar<SkrivPasientSvar>(typedOutput);
            });
        }

        public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter)
        {
            return Execute(() =>
            {
                var typedInput = EpjApiConverter.ConvertSimilar<EpjApi.LesPasientStatus>(parameter);

                var validationResult = CommonValidation<EpjApi.LesPasientStatusSvar>(typedInput.LoginInfo);

                if(!validationResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesPasientStatusSvar>(validationResult.EpjApiSvar);
                }

                var typedOutput = (EpjApi.LesPasientStatusSvar)locator.Get<IWcfNewEpjApiService>().LesPasientStatus(typedInput.Untyped);

                return EpjApiConverter.ConvertSimilar<LesPasientStatusSvar>(typedOutput);
            });
        }

        /// <summary>
        /// The constraints require the reply type to implement IEpjApiSvar and have a parameterless
        /// constructor. The result's IsValid decides the branch in every operation, and its
        /// EpjApiSvar is the reply returned on failure.
        /// </summary>
        private ValidationResult<TEpjApiSvar> CommonValidation<TEpjApiSvar>(EpjApi.LoginInfo loginInfo)
            where TEpjApiSvar :EpjApi.IEpjApiSvar, new() 
        {
            // The cache is fetched from the locator on each validation, so a replaced registration
            // takes effect without recreating this service.
            var cache = locator.Get<IInstitutionCache>();

            return LoginInfoValidationHelper.IsValid<TEpjApiSvar>(loginInfo, cache);
        }
    }
}
