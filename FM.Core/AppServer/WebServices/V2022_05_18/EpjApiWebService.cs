/*
 * Exposes web operations that each take a request in this namespace's wire types and convert it to
 * the matching internal EpjApi type with EpjApiConverter.ConvertSimilar. Each then checks the
 * caller's login and hands the request's untyped XML to IWcfNewEpjApiService. The service reply is
 * converted back to the wire reply type of the same name. If the login check fails, the service is
 * never called, and the validation's own reply object goes through the same back-conversion
 * instead. Every operation except Ping runs its body inside Execute from the base class and shares
 * CommonValidation, which switches the organisation check and the password comparison on or off
 * per operation.
 */
using System;
using System.Data.Linq;
using System.Diagnostics;
using System.ServiceModel;
using Xml.Schema.Linq;

using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Core.Repositories;
using StructureMap;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	public class EpjApiWebService : BaseEpjApiWebService, IEpjApiWebService
	{
		/// <summary>
		/// Resolved once in the constructor and kept for the life of the instance; the operations
		/// ask it for the EpjApi service, server configuration, institution cache and user
		/// repository only at call time.
		/// </summary>
		private readonly FM.Common.Framework.IServiceLocator locator;

		public EpjApiWebService()
		{
			// ObjectFactory is StructureMap's static container, so an IServiceLocator must be
			// registered there before the first instance of this service is built, or this call
			// fails.
			this.locator = ObjectFactory.GetInstance<FM.Common.Framework.IServiceLocator>();
		}

		/// <summary>
		/// Echoes the input inside a fixed reply text, without Execute and without any login check.
		/// For input "abc" the reply is "Pong in response of a ping: abc"; a null input leaves
		/// nothing after the colon, because string.Format writes null arguments as empty text.
		/// </summary>
		public string Ping( string inputString )
		{
			return
				string.Format
				(
					"Pong in response of a ping: {0}",
					inputString
				);
		}

		public V2022_05_18.LesCaveSvar LesCave( V2022_05_18.LesCave parameter )
		{

			return
				Execute
				(
					() =>
					{
						// The converted request serves twice: its LoginInfo feeds the validation,
						// and when cast to XTypedElement its Untyped XElement is what the service
						// receives.
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesCave>( parameter );

						var validation = CommonValidation<FM.Common.DataModel.EpjApi.LesCaveSvar>(request.LoginInfo);
						// The ternary decides whether the service runs at all: an invalid login
						// returns validation.EpjApiSvar without touching the service. The
						// service's return value is cast to the expected reply type, so a reply of
						// any other type raises InvalidCastException inside Execute.
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.LesCaveSvar)this.locator.Get<IWcfNewEpjApiService>().LesCave( ((XTypedElement)request).Untyped );
						// Both the service reply and a validation failure leave through this
						// conversion, so the caller always receives the wire reply type.
						return Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.LesCaveSvar>( result );
					}
				);
		}

		public V2022_05_18.LesVarslingerSvar LesVarslinger( V2022_05_18.LesVarslinger parameter )
		{
			return
				Execute
				(
					() =>
					{
						// Same pipeline as LesCave, with the LesVarslinger request and reply types
						// in place of the LesCave ones.
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesVarslinger>( parameter );
						var validation = CommonValidation<FM.Common.DataModel.EpjApi.LesVarslingerSvar>( request.LoginInfo );
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.LesVarslingerSvar)this.locator.Get<IWcfNewEpjApiService>().LesVarslinger(((XTypedElement)request).Untyped);
						return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.LesVarslingerSvar>(result);
					}
				);
		}

		public V2022_05_18.LesTakstSvar LesTakst( V2022_05_18.LesTakst parameter )
		{
			return
				Execute
				(
					() =>
					{
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesTakst>( parameter );
						var validation = CommonValidation<FM.Common.DataModel.EpjApi.LesTakstSvar>(request.LoginInfo);
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.LesTakstSvar)this.locator.Get<IWcfNewEpjApiService>().LesTakst(((XTypedElement)request).Untyped);
						return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.LesTakstSvar>(result);
					}
				);
		}

		public V2022_05_18.LesVarerIBrukSvar LesVarerIBruk( V2022_05_18.LesVarerIBruk parameter,  bool convertM1ToV24 )
		{
			return
				Execute
				(
					() =>
					{
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesVarerIBruk>( parameter );
						var validation = CommonValidation<FM.Common.DataModel.EpjApi.LesVarerIBrukSvar>(request.LoginInfo);
						// Unlike the other operations, this one forwards the caller's
						// convertM1ToV24 flag and a fixed false to the service as extra arguments.
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.LesVarerIBrukSvar)this.locator.Get<IWcfNewEpjApiService>().LesVarerIBruk(((XTypedElement)request).Untyped, convertM1ToV24, false);
						return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.LesVarerIBrukSvar>(result);
					}
				);
		}

		public V2022_05_18.SkrivBrukerInfoSvar SkrivBrukerInfo( V2022_05_18.SkrivBrukerInfo parameter )
		{
			return
				Execute
				(
					() =>
					{
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivBrukerInfo>( parameter );
						var validation = CommonValidation<FM.Common.DataModel.EpjApi.SkrivBrukerInfoSvar>(request.LoginInfo);
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.SkrivBrukerInfoSvar)this.locator.Get<IWcfNewEpjApiService>().SkrivBrukerInfo(((XTypedElement)request).Untyped);
						return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.SkrivBrukerInfoSvar>(result);
					}
				);
		}

		public V2022_05_18.SkrivCaveSvar SkrivCave( V2022_05_18.SkrivCave parameter )
		{
			return
				Execute
				(
					() =>
					{
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivCave>( parameter );
						var validation = CommonValidation<FM.Common.DataModel.EpjApi.SkrivCaveSvar>(request.LoginInfo);
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.SkrivCaveSvar)this.locator.Get<IWcfNewEpjApiService>().SkrivCave(((XTypedElement)request).Untyped);
						return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.SkrivCaveSvar>(result);
					}
				);
		}

		public V2022_05_18.SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo( V2022_05_18.SkrivKorrespondanseInfo parameter )
		{
			return
				Execute
				(
					() =>
					{
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivKorrespondanseInfo>( parameter );
						var validation = CommonValidation<FM.Common.DataModel.EpjApi.SkrivKorrespondanseInfoSvar>(request.LoginInfo);
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.SkrivKorrespondanseInfoSvar)this.locator.Get<IWcfNewEpjApiService>().SkrivKorrespondanseInfo(((XTypedElement)request).Untyped);
						return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.SkrivKorrespondanseInfoSvar>(result);
					}
				);
		}

		public V2022_05_18.LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering( V2022_05_18.LesSisteVibCaveOppdatering parameter )
		{
			return
				Execute
				(
					() =>
					{
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesSisteVibCaveOppdatering>( parameter );
						var validation = CommonValidation<FM.Common.DataModel.EpjApi.LesSisteVibCaveOppdateringSvar>(request.LoginInfo);
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.LesSisteVibCaveOppdateringSvar)this.locator.Get<IWcfNewEpjApiService>().LesSisteVibCaveOppdatering(((XTypedElement)request).Untyped);
						return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.LesSisteVibCaveOppdateringSvar>(result);
					}
				);
		}

		public V2022_05_18.LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering( V2022_05_18.LesAntallMeldingerForSignering parameter )
		{
			return
				Execute
				(
					() =>
					{
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesAntallMeldingerForSignering>( parameter );
						var validation = CommonValidation<FM.Common.DataModel.EpjApi.LesAntallMeldingerForSigneringSvar>(request.LoginInfo);
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.LesAntallMeldingerForSigneringSvar)this.locator.Get<IWcfNewEpjApiService>().LesAntallMeldingerForSignering(((XTypedElement)request).Untyped);
						return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.LesAntallMeldingerForSigneringSvar>(result);
					}
				);
		}

		public V2022_05_18.SlaSammenPasienterSvar SlaSammenPasienter( V2022_05_18.SlaSammenPasienter parameter )
		{
			return
				Execute
				(
					() =>
					{
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SlaSammenPasienter>( parameter );
						var validation = CommonValidation<FM.Common.DataModel.EpjApi.SlaSammenPasienterSvar>(request.LoginInfo);
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.SlaSammenPasienterSvar)this.locator.Get<IWcfNewEpjApiService>().SlaSammenPasienter(((XTypedElement)request).Untyped);
						return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.SlaSammenPasienterSvar>(result);
					}
				);
		}

		public V2022_05_18.SkrivPasientSvar SkrivPasient( V2022_05_18.SkrivPasient parameter )
		{
			return
				Execute
				(
					() =>
					{
						var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivPasient>( parameter );
						var validation = this.CommonValidation<FM.Common.DataModel.EpjApi.SkrivPasientSvar>(request.LoginInfo);
						var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.SkrivPasientSvar)this.locator.Get<IWcfNewEpjApiService>().SkrivPasient( ((XTypedElement)request).Untyped );

						// Only this operation guards the back-conversion: if ConvertSimilar
						// throws, the caller gets the SkrivPasientSvar built below instead of the
						// exception reaching Execute.
						try
						{
							return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.SkrivPasientSvar>(result);
						}
						catch (Exception e)
						{
							// Built directly as the wire reply type, so no further conversion is
							// needed. Returkode is fixed at 2 on this path, Feilmelding takes the
							// exception message and InternFeilmelding takes its stack trace.
							return new SkrivPasientSvar()
							{
								Feilmelding = e.Message,
								InternFeilmelding = e.StackTrace,
								Returkode = 2
							};

						}
					}
				);
		}

        public V2022_05_18.LesPasientStatusSvar LesPasientStatus(V2022_05_18.LesPasientStatus parameter)
        {
            return
                Execute
                (
                    () =>
                    {
                        var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesPasientStatus>( parameter );
                        // The only operation that passes the request's Organisasjon, so the
                        // organisation check in CommonValidation runs before the login check; a
                        // null Organisasjon skips it.
                        var validation = CommonValidation<FM.Common.DataModel.EpjApi.LesPasientStatusSvar>(request.LoginInfo, request.Organisasjon);
                        var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.LesPasientStatusSvar)this.locator.Get<IWcfNewEpjApiService>().LesPasientStatus(((XTypedElement)request).Untyped);
                        return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.LesPasientStatusSvar>(result);
                    }
                );
        }

        public V2022_05_18.SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivning(V2022_05_18.SkrivLibVedUtskrivning parameter)
        {
            return
                Execute
                (
                    () =>
                    {
                        var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivLibVedUtskrivning>( parameter );

                        // When Windows authentication is configured, the password is not compared:
                        // the user name must still match a known user, but Passord is ignored.
                        // Otherwise validatePassword is true, the same as the default every other
                        // operation uses.
                        bool validatePassword = !locator.Get<IServerConfiguration>().EpjApiWebServiceUseWindowsAuthentication;

                        // Organisation is passed as null, so only the login and user checks apply
                        // here.
                        var validation = CommonValidation<FM.Common.DataModel.EpjApi.SkrivLibVedUtskrivningSvar>(request.LoginInfo, null, validatePassword);
                        var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.SkrivLibVedUtskrivningSvar)this.locator.Get<IWcfNewEpjApiService>().SkrivLibVedUtskrivning(((XTypedElement)request).Untyped);
                        return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.SkrivLibVedUtskrivningSvar>(result);
                    }
                );
        }

       public V2022_05_18.SkrivSystemInfoSvar SkrivSystemInfo(V2022_05_18.SkrivSystemInfo parameter)
        {
            return
                Execute
                (
                    () =>
                    {
                        var request = global::FM.Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivSystemInfo>( parameter );
                        var validation = CommonValidation<FM.Common.DataModel.EpjApi.SkrivSystemInfoSvar>(request.LoginInfo);
                        var result = !validation.IsValid ? validation.EpjApiSvar : (FM.Common.DataModel.EpjApi.SkrivSystemInfoSvar)this.locator.Get<IWcfNewEpjApiService>().SkrivSystemInfo(((XTypedElement)request).Untyped);
                        return  Common.DataModel.Xsd.EpjApiConverter.ConvertSimilar<V2022_05_18.SkrivSystemInfoSvar>(result);
                    }
                );
        }

        #region Common Validation
        /// <summary>
        /// Returns the result of the first check that fails, or a valid result when all of them
        /// pass. The checks run in order: organisation (only when organisasjon is non-null), login
        /// info against the institution cache, then a lookup of loginInfo.BrukerNavn in the user
        /// repository with an optional password match. The new() constraint lets the helpers build
        /// TEpjApiSvar replies generically.
        /// </summary>
        ValidationResult<TEpjApiSvar> CommonValidation<TEpjApiSvar>(FM.Common.DataModel.EpjApi.LoginInfo loginInfo, FM.Common.DataModel.EpjApi.Organisasjon organisasjon = null, bool validatePassword = true) where TEpjApiSvar : FM.Common.DataModel.EpjApi.IEpjApiSvar, new()
        {
            // Starts out valid so that, with no organisation to check, control falls straight into
            // the login check.
            ValidationResult<TEpjApiSvar> result = new ValidationResult<TEpjApiSvar>( 0, null, null, null, true );

            var institutionCache = this.locator.Get<FM.Common.DataModel.EpjApi.IInstitutionCache>();

            if( organisasjon != null )
            {
                Guid organisationInstitutionGuid = Guid.Empty;
                // Replaces the starting result, so a failing organisation blocks all later checks.
                result = FM.Common.DataModel.EpjApi.ValidatorHelpers.OrganisationValidationHelper.ValidateOrganisationInformation<TEpjApiSvar>( organisasjon, institutionCache, out organisationInstitutionGuid );

            }

            if( result.IsValid )
            {
                // validate login credentials
                result = FM.Common.DataModel.EpjApi.ValidatorHelpers.LoginInfoValidationHelper.IsValid<TEpjApiSvar>( loginInfo, institutionCache, null, organisasjon );
                // The user repository is consulted only after the login helper has accepted
                // loginInfo.
                if( result.IsValid )
                {
                    var userRepository = this.locator.Get<FM.Core.Repositories.IUserRepository>();
                    var user = userRepository.GetUserByUserName( loginInfo.BrukerNavn );

                    // && binds tighter than ||, so this reads user == null || (validatePassword &&
                    // passwords differ). An unknown user always fails; a known user fails on the
                    // password only when validatePassword is true. String.Equals is ordinal and
                    // case-sensitive, so "Secret" and "secret" differ, while two nulls compare
                    // equal.
                    if( user == null || validatePassword && !String.Equals( user.EpjPassword, loginInfo.Passord ) )
                    {
                        // The failure result carries 1 as its first argument, false for validity,
                        // and no other data.
                        result = new ValidationResult<TEpjApiSvar>( 1, null, null, null, false );
                    }
                }
            }

            return result;
        }
        #endregion
    }
}
