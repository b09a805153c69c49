/*
 * Exposes the 2024-08-12 EPJ API: request and response data contracts, the service class that
 * handles them, and the message-header and KITH contract types they nest. Every operation except
 * Ping runs inside the base class's Execute and converts its contract request into the shared data
 * model with EpjApiConverter. It then validates the converted LoginInfo through CommonValidation.
 * On failure it converts the rejection answer back; otherwise it forwards the untyped request to
 * the backend fetched from the locator and converts that answer back. CommonValidation chains an
 * optional organisation check, the login-info check and a user and password lookup, and the first
 * failure decides the answer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Xsd;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.Common.DataModel;
using DataModel = FM.Common.DataModel;
using ReturnCode = FM.Common.DataModel.ApiCodes.ReturnCode;
using ValidatorHelpers = FM.Common.DataModel.EpjApi.ValidatorHelpers;

namespace FM.Core.AppServer.WebServices.V2024_08_12
{
#pragma warning disable
    #region (1) Les/SkrivStruct

    #region [A] Les/SkrivLibVedUtskrivning
    #region Request
    /// <summary>
    /// Request contract whose members serialize under the namespace given here; its handler
    /// validates the LoginInfo of the converted data-model request, not of this object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SkrivLibVedUtskrivning", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivLibVedUtskrivning : typeForesporsel
    {

        [DataMember]
        public Pasient Pasient { get; set; }

        [DataMember]
        public Organisasjon Organisasjon { get; set; }

        /// <summary>
        /// No initializer is set, so the list stays null unless the sender supplies entries or code
        /// assigns one; one request can carry several entries.
        /// </summary>
        [DataMember]
        public IList<LibOppforing> LibOppforing { get; set; }
    }

    #region Helper class LibOppforing
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LibOppforing", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LibOppforing
    {

        [DataMember]
        public string LibId { get; set; }

        [DataMember]
        public string ReseptId { get; set; }

        [DataMember]
        public string TidligereReseptId { get; set; }

        [DataMember]
        public string MeonaId { get; set; }

        /// <summary>
        /// SistEndret and DatoOppstart are non-nullable DateTime values, so a missing date reads as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime SistEndret { get; set; }

        [DataMember]
        public System.DateTime DatoOppstart { get; set; }

        [DataMember]
        public ReseptDokLegemiddel ReseptDokLegemiddel { get; set; }

        [DataMember]
        public bool SeponertVedUtskrivning { get; set; }

        [DataMember]
        public SeponeringsInfomasjon SeponeringsInfomasjon { get; set; }

        [DataMember]
        public Sneks SneksKode { get; set; }

        /// <summary>
        /// Nullable, unlike the bool member above, so an absent value stays null and can be told
        /// apart from false.
        /// </summary>
        [DataMember]
        public bool? LastResept { get; set; }

        [DataMember]
        public string RefNr { get; set; }
    }
#endregion
    #endregion

    #region Response
    /// <summary>
    /// Declares no members of its own; the answer consists of what typeSvar declares.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SkrivLibVedUtskrivningSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivLibVedUtskrivningSvar : typeSvar
    {
    }
    #endregion
    #endregion

    #region [B] Les/SkrivSystemInfo
    #region Request
    /// <summary>
    /// Empty request type: it carries only the members of typeForesporsel, and its handler still
    /// validates the converted LoginInfo before forwarding.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SkrivSystemInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivSystemInfo : typeForesporsel
    {
    }
    #endregion

    #region Response
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SkrivSystemInfoSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivSystemInfoSvar : typeSvar
    {
    }
    #endregion
    #endregion
    #endregion
#pragma warning restore
    #region (2) WebService

    /// <summary>
    /// API mot EPJ.
    /// </summary>
    public class EpjApiWebService : BaseEpjApiWebService, IEpjApiWebService
    {
        /// <summary>
        /// Resolved once per instance; each call then fetches the backend service, the institution
        /// cache, the user repository and the server configuration through it.
        /// </summary>
        private readonly IServiceLocator locator;

        /// <summary>
        /// Initializes a new instance of the <see cref="EpjApiWebService"/> class.
        /// </summary>
        public EpjApiWebService()
        {
            // Resolved from the StructureMap container when the service instance is built.
            this.locator = StructureMap.ObjectFactory.GetInstance<IServiceLocator>();
        }

        #region IEpjApiWebService Members

        /// <summary>
        /// Ping web service
        /// </summary>
        /// <param name="inputString"></param>
        public string Ping(string inputString)
        {
            // Echo with no conversion, validation or backend call, so it answers even when those
            // steps would fail.
            return string.Format("Pong in response of a ping: {0}", inputString);
        }

        #region LesCave

        /// <summary>
        /// LesCave.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public LesCaveSvar LesCave(LesCave parameter)
        {
            // Conversion, validation and forwarding all run inside Execute from the base class, so
            // exceptions raised in any step are handled there.
            return Execute(() =>
                           {
                               // Conversion comes first because validation reads LoginInfo from
                               // the converted data-model object, not from the contract.
                               var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesCave>(parameter);
                               var validResult = CommonValidation<DataModel.EpjApi.LesCaveSvar>(request.LoginInfo);
                               // On a failed check, the validator's answer object is converted
                               // into this version's contract type and the backend is never
                               // called.
                               if (!validResult.IsValid)
                               {
                                   return EpjApiConverter.ConvertSimilar<LesCaveSvar>(validResult.EpjApiSvar);
                               }

                               // The backend returns an untyped answer. The cast throws
                               // InvalidCastException if that answer is not LesCaveSvar, and the
                               // exception goes to Execute.
                               var response = (DataModel.EpjApi.LesCaveSvar)locator.Get<IWcfNewEpjApiService>().LesCave(request.Untyped);
                               return EpjApiConverter.ConvertSimilar<LesCaveSvar>(response);
                           });
        }
        #endregion //LesCave

        #region LesVarslinger

        /// <summary>
        /// LesVarslinger.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public LesVarslingerSvar LesVarslinger(LesVarslinger parameter)
        {
            return Execute(() =>
            {
                // Same convert, validate and forward order as LesCave; only the request and answer
                // types differ.
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesVarslinger>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.LesVarslingerSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesVarslingerSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.LesVarslingerSvar)locator.Get<IWcfNewEpjApiService>().LesVarslinger(request.Untyped);
                return EpjApiConverter.ConvertSimilar<LesVarslingerSvar>(response);
            });
        }
        #endregion //LesVarslinger

        #region LesTakst

        /// <summary>
        /// LesTakst.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public LesTakstSvar LesTakst(LesTakst parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesTakst>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.LesTakstSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesTakstSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.LesTakstSvar)locator.Get<IWcfNewEpjApiService>().LesTakst(request.Untyped);
                return EpjApiConverter.ConvertSimilar<LesTakstSvar>(response);
            });
        }
        #endregion //LesTakst

        #region LesVarerIBruk
        /// <summary>
        /// LesVarerIBruk.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesVarerIBruk>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.LesVarerIBrukSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesVarerIBrukSvar>(validResult.EpjApiSvar);
                }

                // convertM1ToV24 is passed through unchanged and the third argument is fixed to
                // false; no login or conversion step here looks at either.
                var response = (DataModel.EpjApi.LesVarerIBrukSvar)locator.Get<IWcfNewEpjApiService>().LesVarerIBruk(request.Untyped, convertM1ToV24, false);
                return EpjApiConverter.ConvertSimilar<LesVarerIBrukSvar>(response);
            });
        }
        #endregion //LesVarerIBruk

        #region SkrivBrukerInfo
        /// <summary>
        /// SkrivBrukerInfo
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivBrukerInfo>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.SkrivBrukerInfoSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SkrivBrukerInfoSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.SkrivBrukerInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivBrukerInfo(request.Untyped);
                return EpjApiConverter.ConvertSimilar<SkrivBrukerInfoSvar>(response);
            });
        }
        #endregion //SkrivBrukerInfo

        #region SkrivCave
        /// <summary>
        /// SkrivCave
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public SkrivCaveSvar SkrivCave(SkrivCave parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivCave>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.SkrivCaveSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SkrivCaveSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.SkrivCaveSvar)locator.Get<IWcfNewEpjApiService>().SkrivCave(request.Untyped);
                return EpjApiConverter.ConvertSimilar<SkrivCaveSvar>(response);
            });
        }
        #endregion //SkrivCave

        #region SkrivKorrespondanseInfo
        /// <summary>
        /// SkrivKorrespondanseInfo.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivKorrespondanseInfo>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.SkrivKorrespondanseInfoSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SkrivKorrespondanseInfoSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.SkrivKorrespondanseInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivKorrespondanseInfo(request.Untyped);
                return EpjApiConverter.ConvertSimilar<SkrivKorrespondanseInfoSvar>(response);
            });
        }
        #endregion

        #region LesSisteVibCaveOppdatering
        /// <summary>
        /// LesSisteVibCaveOppdatering
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesSisteVibCaveOppdatering>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.LesSisteVibCaveOppdateringSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesSisteVibCaveOppdateringSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.LesSisteVibCaveOppdateringSvar)locator.Get<IWcfNewEpjApiService>().LesSisteVibCaveOppdatering(request.Untyped);
                return EpjApiConverter.ConvertSimilar<LesSisteVibCaveOppdateringSvar>(response);
            });
        }
        #endregion //LesSisteVibCaveOppdatering

        #region LesAntallMeldingerForSignering

        /// <summary>
        /// LesAntallMeldingerForSignering
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesAntallMeldingerForSignering>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.LesAntallMeldingerForSigneringSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesAntallMeldingerForSigneringSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.LesAntallMeldingerForSigneringSvar)locator.Get<IWcfNewEpjApiService>().LesAntallMeldingerForSignering(request.Untyped);
                return EpjApiConverter.ConvertSimilar<LesAntallMeldingerForSigneringSvar>(response);
            });
        }
        #endregion //LesAntallMeldingerForSignering
        #region SlaSammenPasienter
        /// <summary>
        /// SlaSammenPasienter
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SlaSammenPasienter>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.SlaSammenPasienterSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SlaSammenPasienterSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.SlaSammenPasienterSvar)locator.Get<IWcfNewEpjApiService>().SlaSammenPasienter(request.Untyped);
                return EpjApiConverter.ConvertSimilar<SlaSammenPasienterSvar>(response);
            });
        }
        #endregion

        #region SkrivPasient
        /// <summary>
        /// SkrivPasient
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public SkrivPasientSvar SkrivPasient(SkrivPasient parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivPasient>(parameter);
                var validResult = CommonValidation<DataModel.EpjApi.SkrivPasientSvar>(request.LoginInfo);
                // Unlike the other handlers, this one picks the rejection answer or the backend
                // answer in one conditional expression, and both then share the single conversion
                // below.
                var coreResult = !validResult.IsValid ? validResult.EpjApiSvar : (DataModel.EpjApi.SkrivPasientSvar)locator.Get<IWcfNewEpjApiService>().SkrivPasient(request.Untyped);
                // Only the conversion back to the contract is guarded; exceptions from the
                // conversion in, from validation or from the backend call still reach Execute.
                try
                {
                    return EpjApiConverter.ConvertSimilar<SkrivPasientSvar>(coreResult);
                }
                catch (Exception e)
                {
                    // A conversion failure becomes an ordinary answer: the exception message goes
                    // to Feilmelding, the stack trace to InternFeilmelding, and Returkode is set
                    // to 2, so the failure is returned inside the answer itself.
                    return new SkrivPasientSvar
                    {
                        Feilmelding = e.Message,
                        InternFeilmelding = e.StackTrace,
                        Returkode = 2,
                    };
                }

            });
        }
        #endregion

        #region LesPasientStatus
        /// <summary>
        /// LesPasientStatus
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.LesPasientStatus>(parameter);
                // The only handler that passes the request's Organisasjon. CommonValidation
                // therefore checks the organisation before the login info, and an organisation
                // failure is returned without any login check.
                var validResult = CommonValidation<DataModel.EpjApi.LesPasientStatusSvar>(request.LoginInfo, request.Organisasjon);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<LesPasientStatusSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.LesPasientStatusSvar)locator.Get<IWcfNewEpjApiService>().LesPasientStatus(request.Untyped);
                return EpjApiConverter.ConvertSimilar<LesPasientStatusSvar>(response);
            });
        }
        #endregion

        #region SkrivLibVedUtskrivning
        public SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivning(SkrivLibVedUtskrivning parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivLibVedUtskrivning>(parameter);

                // When the server is configured for Windows authentication, the stored EPJ
                // password is not compared, but the user must still exist in the user repository.
                var validatePassword = !locator.Get<IServerConfiguration>().EpjApiWebServiceUseWindowsAuthentication;
                // Organisation is null here, so the organisation check is skipped. This is the
                // only handler that passes validatePassword; all others keep the default of true.
                var validResult = CommonValidation<DataModel.EpjApi.SkrivLibVedUtskrivningSvar>(request.LoginInfo, null, validatePassword);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SkrivLibVedUtskrivningSvar>(validResult.EpjApiSvar);
                }

                // Reached only when the user exists and, unless the password comparison was
                // switched off, the password matched.
                var response = (DataModel.EpjApi.SkrivLibVedUtskrivningSvar)locator.Get<IWcfNewEpjApiService>().SkrivLibVedUtskrivning(request.Untyped);
                return EpjApiConverter.ConvertSimilar<SkrivLibVedUtskrivningSvar>(response);
            });
        }
        #endregion

        #region SkrivSystemInfo
        public SkrivSystemInfoSvar SkrivSystemInfo(SkrivSystemInfo parameter)
        {
            return Execute(() =>
            {
                var request = EpjApiConverter.ConvertSimilar<DataModel.EpjApi.SkrivSystemInfo>(parameter);
                // Uses the default validation: no organisation check, and the password comparison
                // is on.
                var validResult = CommonValidation<DataModel.EpjApi.SkrivSystemInfoSvar>(request.LoginInfo);
                if (!validResult.IsValid)
                {
                    return EpjApiConverter.ConvertSimilar<SkrivSystemInfoSvar>(validResult.EpjApiSvar);
                }

                var response = (DataModel.EpjApi.SkrivSystemInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivSystemInfo(request.Untyped);
                return EpjApiConverter.ConvertSimilar<SkrivSystemInfoSvar>(response);
            });
        }
        #endregion

        #endregion //IEpjApiWebService Members

        #region Helpers

        /// <summary>
        /// Chains up to three checks and returns the first failing result: the organisation check
        /// when organisasjon is given, then the login-info helper, then a user lookup with an
        /// optional password comparison. A result that passes all of them comes back as the login
        /// helper's passing result.
        /// </summary>
        private ValidationResult<TEpjApiSvar> CommonValidation<TEpjApiSvar>(DataModel.EpjApi.LoginInfo loginInfo, DataModel.EpjApi.Organisasjon organisasjon = null, bool validatePassword = true)
            where TEpjApiSvar : IEpjApiSvar, new()
        {
            // Starts as a passing result with ReturnCode.OK so that, when no organisation is
            // given, the login check below still runs.
            var validResult = new ValidationResult<TEpjApiSvar>(ReturnCode.OK, null, null, null, true);
            // Fetched once and shared by the organisation helper and the login-info helper.
            var cache = locator.Get<IInstitutionCache>();

            if (organisasjon != null)
            {
                Guid storedOrgGuid;
                // The stored organisation Guid returned through storedOrgGuid is not used further
                // here; only the validation result matters.
                validResult = ValidatorHelpers.OrganisationValidationHelper.ValidateOrganisationInformation<TEpjApiSvar>(organisasjon, cache, out storedOrgGuid);
            }

            if (validResult.IsValid)
            {
                // Runs only if the organisation check passed. Its result replaces the earlier one,
                // and organisasjon, which is null when none was given, is handed on as well.
                validResult = ValidatorHelpers.LoginInfoValidationHelper.IsValid<TEpjApiSvar>(loginInfo, cache, organisasjon: organisasjon);
                if (validResult.IsValid)
                {
                    // Reached only after the login info passed; the user is then looked up by
                    // BrukerNavn.
                    var user = locator.Get<IUserRepository>().GetUserByUserName(loginInfo.BrukerNavn);
                    // Rejects a missing user. When validatePassword is true, it also rejects a
                    // password that differs from EpjPassword under string.Equals, which is ordinal
                    // and case-sensitive: stored "abc" against "ABC" fails, and against "abc"
                    // passes. With validatePassword false, only the user's existence is checked.
                    if (user == null || (validatePassword && !string.Equals(user.EpjPassword, loginInfo.Passord)))
                    {
                        // A fresh result with ReturnCode.Unauthorized replaces the helper's
                        // passing one.
                        validResult = new ValidationResult<TEpjApiSvar>(ReturnCode.Unauthorized, null, null, null, false);
                    }
                }
            }

            return validResult;
        }
        #endregion //Helpers
    }

    #endregion
}

#region (3) Basic XsdTypes

#region (a) Skriv/LesBrukerInfo

#region Skriv/LesBrukerInfo - The SIMPLIFIED MsgHead thingamajig

#region EresMsgHead-v1.1.xsd

namespace FM.Core.AppServer.WebServices.V2024_08_12.MsgHead
{
    /// <summary>
    /// Denne typen inneholder en organisasjon, med et organisasjonsnavn, -nummer og -type eller
    /// en helsepersonell med navn, personnummer og helsepersonellnummer. Det er krav til bruk av
    /// disse identifikasjonsnumrene (se denne for mer informasjon). I tillegg til å identifisere
    /// kan ett eller flere nummer benyttes for adressering.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Organisation", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Organisation
    {

        [DataMember]
        public string OrganisationName { get; set; }

        /// <summary>
        /// Inside this namespace the names CV, CS, URL, Ident, Address, TeleCom and
        /// HealthcareProfessional resolve to the classes declared here, not to the same-named KITH
        /// classes.
        /// </summary>
        [DataMember]
        public CV TypeOrganisation { get; set; }

        /// <summary>
        /// A list, so an organisation can carry several identifiers; with no initializer it stays
        /// null when none are sent.
        /// </summary>
        [DataMember]
        public IList<Ident> Ident { get; set; }

        [DataMember]
        public Address Address { get; set; }

        [DataMember]
        public IList<TeleCom> TeleCom { get; set; }

        /// <summary>
        /// The property is named Organisation1 because C# forbids a member named like its enclosing
        /// type; the DataMember name restores Organisation on the wire. The type nests itself, so
        /// organisations can be chained to any depth the message carries.
        /// </summary>
        [DataMember(Name = "Organisation")]
        public Organisation Organisation1 { get; set; }

        [DataMember]
        public HealthcareProfessional HealthcareProfessional { get; set; }
    }

    /// <summary>
    /// Denne typen inneholder en kode, og eventuelt et visningsnavn for denne, og eventuelt hvilket
    /// klassifiseringssystem/kodeverk (OID) viste til og eventuelt kodeverkets navn.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "CV", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CV
    {

        /// <summary>
        /// All four members are plain strings, so no code value is checked or parsed here.
        /// </summary>
        [DataMember]
        public string V { get; set; }

        [DataMember]
        public string S { get; set; }

        [DataMember]
        public string DN { get; set; }

        [DataMember]
        public string OT { get; set; }
    }

    /// <summary>
    /// Plain string holder in the message-header namespace; unlike the KITH URL class, it offers no
    /// Uri view.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "URL", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class URL
    {

        [DataMember]
        public string V { get; set; }
    }

    /// <summary>
    /// Denne typen inneholder adresseinformasjon som aktør kan benytte til å kommunisere med. Type
    /// telekommunikasjonsadresse angis av telekommAdresseType-elementet som kan innholde koder fra
    /// Helsetjenestens begrepskatalog Telekommunikasjonsadresser. Selve telekommunikasjonsadressen
    /// angis med elementet teleAddress.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "TeleCom", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TeleCom
    {

        [DataMember]
        public CS TypeTelecom { get; set; }

        /// <summary>
        /// TeleAddress is the plain-string URL of this namespace, so no Uri parsing happens when it
        /// is read.
        /// </summary>
        [DataMember]
        public URL TeleAddress { get; set; }
    }

    /// <summary>
    /// Denne typen inneholder en kode, og eventuelt et visningsnavn for denne.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "CS", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CS
    {

        [DataMember]
        public string V { get; set; }

        [DataMember]
        public string DN { get; set; }
    }

    /// <summary>
    /// Denne typen inneholder en adresse.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Address", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Address
    {

        [DataMember]
        public CS Type { get; set; }

        [DataMember]
        public string StreetAdr { get; set; }

        [DataMember]
        public string PostalCode { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string Postbox { get; set; }

        [DataMember]
        public CS County { get; set; }

        [DataMember]
        public CS Country { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Ident", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Ident
    {

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public CV TypeId { get; set; }
    }

    /// <summary>
    /// Denne identifiserer helsepersonellen. Dette kan være i forbindelse med journalføring,
    /// verifisering av ordinasjon, henvisning til pasient etc.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "HealthcareProfessional", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class HealthcareProfessional
    {

        [DataMember]
        public CS TypeHealthcareProfessional { get; set; }

        [DataMember]
        public CV RoleToPatient { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        [DataMember]
        public string MiddleName { get; set; }

        [DataMember]
        public string GivenName { get; set; }

        /// <summary>
        /// Non-nullable, so a missing birth date reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime DateOfBirth { get; set; }

        [DataMember]
        public CS Sex { get; set; }

        [DataMember]
        public CS Nationality { get; set; }

        /// <summary>
        /// Identifiers of the professional; the list has no initializer and stays null when none
        /// are sent.
        /// </summary>
        [DataMember]
        public IList<Ident> Ident { get; set; }

        [DataMember]
        public Address Address { get; set; }

        [DataMember]
        public IList<TeleCom> TeleCom { get; set; }
    }

    /// <summary>
    /// Timestamp held as raw text, without parsing.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "TS", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TS
    {

        [DataMember]
        public string V { get; set; }
    }
}
#endregion //EresMsgHead-v1.1.xsd
#endregion //Skriv/LesBrukerInfo - The SIMPLIFIED MsgHead thingamajig
#endregion //(a) Skriv/LesBrukerInfo

namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    #region (c) Kith
    #region(i) KITH - forskv/Eresept-m2003-v1.3.3.xsd
    /// <summary>
    /// Serialized as the single string V; VCompatible offers the same text as a Uri, cached and
    /// rebuilt when V changes.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "URL", Namespace = "http://www.kith.no/xmlstds")]
    public class URL
    {
        /// <summary>
        /// Never filled by deserialization; it stays null until VCompatible is first read.
        /// </summary>
        [IgnoreDataMember]
        private Uri vCompatible;

        public Uri VCompatible
        {
            get
            {
                // Comparing the cached Uri's OriginalString with V makes any direct write to V,
                // including one by the serializer, invalidate the cache.
                if (vCompatible?.OriginalString != V)
                {
                    // Blank V gives null. Other text goes to new Uri, which throws
                    // UriFormatException for text it cannot parse as an absolute URI, and the
                    // getter passes that exception on.
                    vCompatible = string.IsNullOrWhiteSpace(V) ? null : new Uri(V);
                }

                return vCompatible;
            }

            set
            {
                // Writing both fields keeps them in step, so the next read compares equal strings
                // and returns this same instance; null clears V as well.
                vCompatible = value;
                V = value?.OriginalString;
            }

        }

        /// <summary>
        /// The member that is actually serialized.
        /// </summary>
        [DataMember]
        public string V { get; set; }
    }

    #endregion // KITH - forskv/Eresept-m2003-v1.3.3.xsd
    #endregion //(c) Kith

    #region (d) Eresept
    #region (1) Eresept-m1.0
    /// <summary>
    /// Serializes under the eResept m1 namespace although it sits in the KITH C# namespace, because
    /// the contract namespace comes from the attribute, not from the C# namespace.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Utlending", Namespace = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class Utlending
    {

        [DataMember]
        public bool ArbeidstakerNorge { get; set; }

        [DataMember]
        public CS Konvensjonsland { get; set; }

        [DataMember]
        public EEA EEA { get; set; }
    }
    #endregion //Eresept-m1.0
    #endregion //(d) Eresept
}
#endregion // (3) Basic XsdTypes
