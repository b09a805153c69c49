/*
 * Serves a versioned web-service endpoint in which every operation except Ping follows the same
 * path. The request is mapped with EpjApiConverter.ConvertSimilar into its
 * FM.Common.DataModel.EpjApi counterpart, and its LoginInfo is checked by CommonValidation. Then
 * either the validation's own response or the backend's response is mapped back to this endpoint's
 * response type. The backend is IWcfNewEpjApiService, resolved through the locator on each call
 * and given the request's Untyped form; its result is cast to the common response type before
 * mapping. The one shared state is the locator, captured in the constructor and reused by every
 * call.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Xsd;
using FM.Common.Framework;
using FM.Common.DataModel.EpjApi.ValidatorHelpers;

using System.Xml.Schema;



namespace FM.Core.AppServer.WebServices.V2017_06_13 {
    public class EpjApiWebService : BaseEpjApiWebService, IEpjApiWebService {
        /// <summary>
        /// Set once per instance and never reassigned; every operation except Ping uses it for both
        /// the backend service and the institution cache, so a locator that cannot supply either
        /// makes those operations fail.
        /// </summary>
        private readonly IServiceLocator locator;
        


        /// <summary>
        /// Takes the locator from StructureMap's static ObjectFactory container, so that container
        /// must already have an IServiceLocator registered before an instance of this service is
        /// created.
        /// </summary>
        public EpjApiWebService() {
            locator = StructureMap.ObjectFactory.GetInstance<IServiceLocator>();
        }

        #region sync versions

        /// <summary>
        /// Bypasses Execute, conversion and login validation entirely; a null input is formatted as
        /// an empty string, giving the fixed prefix followed by nothing.
        /// </summary>
        public string Ping(string inputString) {
            return string.Format("Pong in response of a ping: {0}", inputString);
        }
        
        /// <summary>
        /// The convert, validate, forward and convert-back steps here are repeated by the
        /// operations below with their own request and response types.
        /// </summary>
        public LesCaveSvar LesCave(LesCave parameter) {
            return Execute(() =>
            {
                // Maps the endpoint request onto the common model type so that LoginInfo and the
                // Untyped form the backend expects are reachable.
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesCave>(parameter);
                // The common response type is the generic argument, so on failure the validation
                // result already holds a response of the shape this operation returns.
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.LesCaveSvar>(oldParameter.LoginInfo);
                // An invalid login returns early: the backend is not called and the caller gets
                // the validation's response, mapped to this endpoint's type.
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<LesCaveSvar>(validationParameter.EpjApiSvar);
                
                // The backend's return value needs an explicit cast to the common LesCaveSvar,
                // which throws InvalidCastException if another type comes back; only the cast
                // value is mapped to the endpoint type.
                return EpjApiConverter.ConvertSimilar<LesCaveSvar>((FM.Common.DataModel.EpjApi.LesCaveSvar)locator.Get<IWcfNewEpjApiService>().LesCave(oldParameter.Untyped));
            });
        }
        
        /// <summary>
        /// Same steps as LesCave, using the LesVarslinger request and response pair and the
        /// backend's LesVarslinger operation.
        /// </summary>
        public LesVarslingerSvar LesVarslinger(LesVarslinger parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesVarslinger>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.LesVarslingerSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<LesVarslingerSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<LesVarslingerSvar>((FM.Common.DataModel.EpjApi.LesVarslingerSvar)locator.Get<IWcfNewEpjApiService>().LesVarslinger(oldParameter.Untyped));
            });
        }
        
        /// <summary>
        /// Follows the LesCave sequence for the LesTakst pair; the cast to the common LesTakstSvar
        /// must match what the backend returns.
        /// </summary>
        public LesTakstSvar LesTakst(LesTakst parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesTakst>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.LesTakstSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<LesTakstSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<LesTakstSvar>((FM.Common.DataModel.EpjApi.LesTakstSvar)locator.Get<IWcfNewEpjApiService>().LesTakst(oldParameter.Untyped));
            });
        }
        
        /// <summary>
        /// Unlike the other operations, takes a flag that is not part of the request object and
        /// passes it to the backend unchanged.
        /// </summary>
        public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesVarerIBruk>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.LesVarerIBrukSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<LesVarerIBrukSvar>(validationParameter.EpjApiSvar);
                
                
                // The backend takes three arguments here: the untyped request, the caller's
                // convertM1ToV24 flag, and a third flag this endpoint always passes as false.
                return EpjApiConverter.ConvertSimilar<LesVarerIBrukSvar>((FM.Common.DataModel.EpjApi.LesVarerIBrukSvar)
                    locator.Get<IWcfNewEpjApiService>().LesVarerIBruk(
                    oldParameter.Untyped, 
                    convertM1ToV24,
                    false
                    ));
            });
        }
        
        /// <summary>
        /// Same sequence as LesCave for SkrivBrukerInfo; a failed login check means the backend's
        /// SkrivBrukerInfo is never invoked.
        /// </summary>
        public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivBrukerInfo>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.SkrivBrukerInfoSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<SkrivBrukerInfoSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<SkrivBrukerInfoSvar>((FM.Common.DataModel.EpjApi.SkrivBrukerInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivBrukerInfo(oldParameter.Untyped));
            });
        }

        /// <summary>
        /// Follows the LesCave sequence for the SkrivCave pair, forwarding the untyped request to
        /// the backend's SkrivCave.
        /// </summary>
        public SkrivCaveSvar SkrivCave(SkrivCave parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivCave>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.SkrivCaveSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<SkrivCaveSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<SkrivCaveSvar>((FM.Common.DataModel.EpjApi.SkrivCaveSvar)locator.Get<IWcfNewEpjApiService>().SkrivCave(oldParameter.Untyped));
            });
        }

        /// <summary>
        /// Same sequence for SkrivKorrespondanseInfo; the validation type argument and the cast
        /// type are the same common type, so both exit paths map from one type.
        /// </summary>
        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivKorrespondanseInfo>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.SkrivKorrespondanseInfoSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<SkrivKorrespondanseInfoSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<SkrivKorrespondanseInfoSvar>((FM.Common.DataModel.EpjApi.SkrivKorrespondanseInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivKorrespondanseInfo(oldParameter.Untyped));
            });
        }
        
        /// <summary>
        /// Same sequence for LesSisteVibCaveOppdatering, mapping the backend's common response back
        /// to this endpoint's type.
        /// </summary>
        public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesSisteVibCaveOppdatering>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.LesSisteVibCaveOppdateringSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<LesSisteVibCaveOppdateringSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<LesSisteVibCaveOppdateringSvar>((FM.Common.DataModel.EpjApi.LesSisteVibCaveOppdateringSvar)locator.Get<IWcfNewEpjApiService>().LesSisteVibCaveOppdatering(oldParameter.Untyped));
            });
        }
        
        /// <summary>
        /// Same sequence for LesAntallMeldingerForSignering; the request is converted before
        /// validation because LoginInfo is read from the converted object.
        /// </summary>
        public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesAntallMeldingerForSignering>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.LesAntallMeldingerForSigneringSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<LesAntallMeldingerForSigneringSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<LesAntallMeldingerForSigneringSvar>((FM.Common.DataModel.EpjApi.LesAntallMeldingerForSigneringSvar)locator.Get<IWcfNewEpjApiService>().LesAntallMeldingerForSignering(oldParameter.Untyped));
            });
        }
        
        /// <summary>
        /// Same sequence for SlaSammenPasienter; login validation runs before the backend's
        /// SlaSammenPasienter is reached.
        /// </summary>
        public SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SlaSammenPasienter>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.SlaSammenPasienterSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<SlaSammenPasienterSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<SlaSammenPasienterSvar>((FM.Common.DataModel.EpjApi.SlaSammenPasienterSvar)locator.Get<IWcfNewEpjApiService>().SlaSammenPasienter(oldParameter.Untyped));
            });
        }

        /// <summary>
        /// Same sequence for SkrivPasient, with the common SkrivPasientSvar used both for the
        /// validation result and the backend cast.
        /// </summary>
        public SkrivPasientSvar SkrivPasient(SkrivPasient parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivPasient>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.SkrivPasientSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<SkrivPasientSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<SkrivPasientSvar>((FM.Common.DataModel.EpjApi.SkrivPasientSvar)locator.Get<IWcfNewEpjApiService>().SkrivPasient(oldParameter.Untyped));
            });
        }

        /// <summary>
        /// Same sequence for LesPasientStatus, forwarding to the backend's LesPasientStatus.
        /// </summary>
        public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter) {
            return Execute(() =>
            {
                var oldParameter = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesPasientStatus>(parameter);
                var validationParameter = CommonValidation<FM.Common.DataModel.EpjApi.LesPasientStatusSvar>(oldParameter.LoginInfo);
                if (!validationParameter.IsValid)
                    return EpjApiConverter.ConvertSimilar<LesPasientStatusSvar>(validationParameter.EpjApiSvar);
                
                return EpjApiConverter.ConvertSimilar<LesPasientStatusSvar>((FM.Common.DataModel.EpjApi.LesPasientStatusSvar)locator.Get<IWcfNewEpjApiService>().LesPasientStatus(oldParameter.Untyped));
            });
        }
        #endregion

        /// <summary>
        /// Delegates to LoginInfoValidationHelper.IsValid with the institution cache fetched from
        /// the locator on every call. TEpjApiSvar must implement IEpjApiSvar and have a
        /// parameterless constructor. Callers check IsValid and, when it is false, return the
        /// result's EpjApiSvar.
        /// </summary>
        private ValidationResult<TEpjApiSvar> CommonValidation<TEpjApiSvar>(FM.Common.DataModel.EpjApi.LoginInfo loginInfo) where TEpjApiSvar : FM.Common.DataModel.EpjApi.IEpjApiSvar, new() {
            var result = LoginInfoValidationHelper.IsValid<TEpjApiSvar>(
                loginInfo,
                locator.Get<IInstitutionCache>());

            return result;
        }
    }
}
