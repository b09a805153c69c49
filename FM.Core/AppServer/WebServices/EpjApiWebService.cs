/*
 * Implements the EpjApi web service contract as a thin pass-through. Every operation except Ping
 * first converts the incoming wire message to the FM.Common model type of the same name and checks
 * its LoginInfo. If the check passes, it forwards the untyped request to an IWcfNewEpjApiService
 * resolved from the service locator; otherwise it uses the helper's error answer. Either answer is
 * then converted back into the wire reply type. Each such call runs in its own RequestScope, and
 * the locator taken in the constructor is the only state kept between calls. SkrivPasient alone
 * turns a failure in that final conversion into an error reply instead of an exception.
 */
using System;

using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Common.DataModel.ApiCodes;
using DataModel = FM.Common.DataModel;
using EpjApi = FM.Core.AppServer.WebServices.V2016_08_23;

namespace FM.Core.AppServer.WebServices
{
    /// <summary>
    /// EpjApi aliases the V2016_08_23 namespace, so EpjApi.X names a wire contract type, while the
    /// unqualified X (for example LesCave) comes from the imported FM.Common namespaces.
    /// </summary>
    public class EpjApiWebService : EpjApi.IEpjApiWebService
    {
        /// <summary>
        /// Taken once per instance from StructureMap's static ObjectFactory. IWcfNewEpjApiService
        /// and IInstitutionCache are fetched from it inside each call, not stored here.
        /// </summary>
        private readonly IServiceLocator locator;
        public EpjApiWebService()
        {
            locator = StructureMap.ObjectFactory.GetInstance<IServiceLocator>();
        }

        /// <summary>
        /// Needs no scope, login or locator; for example, input "abc" returns "Pong in response of
        /// a ping: abc", and null input leaves the text after the colon empty.
        /// </summary>
        public string Ping(string inputString) 
        { 
            return string.Format("Pong in response of a ping: {0}", inputString); 
        }

        public EpjApi.LesCaveSvar LesCave(EpjApi.LesCave parameter)
        {
            // The using block disposes the RequestScope however the method exits, by return or
            // exception, so both conversions, the validation and the backend call all run inside
            // it.
            using (new RequestScope())
            {
                // Conversion must come first because LoginInfo is read from the converted model,
                // not from the wire parameter.
                LesCave epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesCave>(parameter);
                var validationResult = this.CommonValidation<LesCaveSvar>(epjApiParameter.LoginInfo);
                // When validation fails, the backend service is never resolved or called. When it
                // passes, the untyped backend result is cast to LesCaveSvar, and a result of any
                // other type makes the cast throw InvalidCastException.
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.LesCaveSvar>(
                    validationResult.IsValid ? 
                        (LesCaveSvar)locator.Get<IWcfNewEpjApiService>().LesCave(epjApiParameter.Untyped) : 
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// Same path as LesCave: convert, check LoginInfo, call the backend only on success, then
        /// convert the reply back.
        /// </summary>
        public EpjApi.LesVarslingerSvar LesVarslinger(EpjApi.LesVarslinger parameter)
        {
            using (new RequestScope())
            {
                LesVarslinger epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesVarslinger>(parameter);
                var validationResult = this.CommonValidation<LesVarslingerSvar>(epjApiParameter.LoginInfo);
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.LesVarslingerSvar>(
                    validationResult.IsValid ? 
                        (LesVarslingerSvar)locator.Get<IWcfNewEpjApiService>().LesVarslinger(epjApiParameter.Untyped) : 
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// Same pattern; any exception from the conversions or the backend call reaches the caller
        /// unchanged.
        /// </summary>
        public EpjApi.LesTakstSvar LesTakst(EpjApi.LesTakst parameter)
        {
            using (new RequestScope())
            {
                LesTakst epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesTakst>(parameter);
                var validationResult = this.CommonValidation<LesTakstSvar>(epjApiParameter.LoginInfo);
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.LesTakstSvar>(
                    validationResult.IsValid ? 
                        (LesTakstSvar)locator.Get<IWcfNewEpjApiService>().LesTakst(epjApiParameter.Untyped) : 
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// This is the one operation with an extra caller argument, which is passed straight
        /// through to the backend.
        /// </summary>
        public EpjApi.LesVarerIBrukSvar LesVarerIBruk(EpjApi.LesVarerIBruk parameter, bool convertM1ToV24)
        {
            using (new RequestScope())
            {
                LesVarerIBruk epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesVarerIBruk>(parameter);
                var validationResult = this.CommonValidation<LesVarerIBrukSvar>(epjApiParameter.LoginInfo);
                // The third backend argument is a fixed false; only convertM1ToV24 comes from the
                // caller.
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.LesVarerIBrukSvar>(
                    validationResult.IsValid ?
                        (LesVarerIBrukSvar)locator.Get<IWcfNewEpjApiService>().LesVarerIBruk(epjApiParameter.Untyped, convertM1ToV24, false) :
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// Beyond LoginInfo, this layer checks none of the write request's content before passing
        /// it to the backend.
        /// </summary>
        public EpjApi.SkrivBrukerInfoSvar SkrivBrukerInfo(EpjApi.SkrivBrukerInfo parameter)
        {
            using (new RequestScope())
            {
                SkrivBrukerInfo epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<SkrivBrukerInfo>(parameter);
                var validationResult = this.CommonValidation<SkrivBrukerInfoSvar>(epjApiParameter.LoginInfo);
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.SkrivBrukerInfoSvar>(
                    validationResult.IsValid ? 
                        (SkrivBrukerInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivBrukerInfo(epjApiParameter.Untyped) : 
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// Same pattern; nothing in this class checks the CAVE data itself.
        /// </summary>
        public EpjApi.SkrivCaveSvar SkrivCave(EpjApi.SkrivCave parameter)
        {
            using (new RequestScope())
            {
                SkrivCave epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<SkrivCave>(parameter);
                var validationResult = this.CommonValidation<SkrivCaveSvar>(epjApiParameter.LoginInfo);
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.SkrivCaveSvar>(
                    validationResult.IsValid ? 
                        (SkrivCaveSvar)locator.Get<IWcfNewEpjApiService>().SkrivCave(epjApiParameter.Untyped) : 
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// Same pattern as the other write operations.
        /// </summary>
        public EpjApi.SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(EpjApi.SkrivKorrespondanseInfo parameter)
        {
            using (new RequestScope())
            {
                SkrivKorrespondanseInfo epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<SkrivKorrespondanseInfo>(parameter);
                var validationResult = this.CommonValidation<SkrivKorrespondanseInfoSvar>(epjApiParameter.LoginInfo);
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.SkrivKorrespondanseInfoSvar>(
                    validationResult.IsValid ? 
                        (SkrivKorrespondanseInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivKorrespondanseInfo(epjApiParameter.Untyped) : 
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// Same pattern; the reply type mirrors the request name with a Svar suffix.
        /// </summary>
        public EpjApi.LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(EpjApi.LesSisteVibCaveOppdatering parameter)
        {
            using (new RequestScope())
            {
                LesSisteVibCaveOppdatering epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesSisteVibCaveOppdatering>(parameter);
                var validationResult = this.CommonValidation<LesSisteVibCaveOppdateringSvar>(epjApiParameter.LoginInfo);
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.LesSisteVibCaveOppdateringSvar>(
                    validationResult.IsValid ?
                        (LesSisteVibCaveOppdateringSvar)locator.Get<IWcfNewEpjApiService>().LesSisteVibCaveOppdatering(epjApiParameter.Untyped) :
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// Same pattern, with no extra handling of the returned count.
        /// </summary>
        public EpjApi.LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(EpjApi.LesAntallMeldingerForSignering parameter)
        {
            using (new RequestScope())
            {
                LesAntallMeldingerForSignering epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesAntallMeldingerForSignering>(parameter);
                var validationResult = this.CommonValidation<LesAntallMeldingerForSigneringSvar>(epjApiParameter.LoginInfo);
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.LesAntallMeldingerForSigneringSvar>(
                    validationResult.IsValid ?
                        (LesAntallMeldingerForSigneringSvar)locator.Get<IWcfNewEpjApiService>().LesAntallMeldingerForSignering(epjApiParameter.Untyped) :
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// Same pattern; both patients involved travel inside the single converted parameter.
        /// </summary>
        public EpjApi.SlaSammenPasienterSvar SlaSammenPasienter(EpjApi.SlaSammenPasienter parameter)
        {
            using (new RequestScope())
            {
                SlaSammenPasienter epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<SlaSammenPasienter>(parameter);
                var validationResult = this.CommonValidation<SlaSammenPasienterSvar>(epjApiParameter.LoginInfo);
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.SlaSammenPasienterSvar>(
                    validationResult.IsValid ?
                        (SlaSammenPasienterSvar)locator.Get<IWcfNewEpjApiService>().SlaSammenPasienter(epjApiParameter.Untyped) :
                        validationResult.EpjApiSvar);
            }
        }

        public EpjApi.SkrivPasientSvar SkrivPasient(EpjApi.SkrivPasient parameter)
        {
            using (new RequestScope())
            {
                SkrivPasient epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<SkrivPasient>(parameter);
                var validationResult = this.CommonValidation<SkrivPasientSvar>(epjApiParameter.LoginInfo);
                // The reply is built before the try block, so exceptions from input conversion,
                // validation or the backend call still propagate; only the conversion back to the
                // wire type is caught.
                var epjSvar = validationResult.IsValid ?
                        (SkrivPasientSvar)locator.Get<IWcfNewEpjApiService>().SkrivPasient(epjApiParameter.Untyped) :
                        validationResult.EpjApiSvar;
                try
                {
                    return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.SkrivPasientSvar>(epjSvar);
                }
                catch (Exception ex)
                {
                    // On a conversion failure, the caller gets a fresh reply: Feilmelding holds
                    // the exception message, InternFeilmelding the stack trace, and Returkode
                    // InternalSystemError. Any data in the backend reply is dropped.
                    return new EpjApi.SkrivPasientSvar
                    {
                        Feilmelding = ex.Message,
                        InternFeilmelding = ex.StackTrace,
                        Returkode = ReturnCode.InternalSystemError
                    };
                }
            }
        }

        /// <summary>
        /// Same pattern, without the error capture used by SkrivPasient.
        /// </summary>
        public EpjApi.LesPasientStatusSvar LesPasientStatus(EpjApi.LesPasientStatus parameter)
        {
            using (new RequestScope())
            {
                LesPasientStatus epjApiParameter = DataModel.Xsd.EpjApiConverter.ConvertSimilar<LesPasientStatus>(parameter);
                var validationResult = this.CommonValidation<LesPasientStatusSvar>(epjApiParameter.LoginInfo);
                return DataModel.Xsd.EpjApiConverter.ConvertSimilar<EpjApi.LesPasientStatusSvar>(validationResult.IsValid ?
                        (LesPasientStatusSvar)locator.Get<IWcfNewEpjApiService>().LesPasientStatus(epjApiParameter.Untyped) :
                        validationResult.EpjApiSvar);
            }
        }

        /// <summary>
        /// The IEpjApiSvar and new() constraints allow TEpjApiSvar to be passed to the helper's
        /// IsValid. Each operation supplies its own reply type, so a failed check already yields a
        /// reply of the right kind.
        /// </summary>
        private ValidationResult<TEpjApiSvar> CommonValidation<TEpjApiSvar>(LoginInfo loginInfo)
            where TEpjApiSvar : IEpjApiSvar, new()
        {
            // The institution cache is fetched from the locator on each call and handed to the
            // helper together with the LoginInfo.
            return DataModel.EpjApi.ValidatorHelpers.LoginInfoValidationHelper.IsValid<TEpjApiSvar>(
                loginInfo,
                locator.Get<IInstitutionCache>());
        }
    }
}
