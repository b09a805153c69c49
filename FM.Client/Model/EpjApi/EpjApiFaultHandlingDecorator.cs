using System;
using System.ServiceModel;
using System.ServiceModel.Security;

using FM.Common.ClientServerApi.Epj;
using FM.Common.ClientServerApi.Faults;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.Model.EpjApi {
    /// <summary>
    /// Wraps an IEpjApi so staging-mode, faulted-channel and message-security failures come back as
    /// error replies with a Returkode instead of exceptions.
    /// </summary>
    public class EpjApiFaultHandlingDecorator : IEpjApi {
        private readonly IEpjApi epjApi;
        private readonly I18NProperties i18N;
        private readonly IEpjApiDebugLogger epjApiDebugLogger;

        // lookups
        public LesCaveSvar LesCave(LesCave parameter) {
            return TryCall(epjApi.LesCave, parameter); }
        public LesVarslingerSvar LesVarslinger(LesVarslinger parameter) {
            return TryCall(epjApi.LesVarslinger, parameter); }
        public LesTakstSvar LesTakst(LesTakst parameter) {
            return TryCall(epjApi.LesTakst, parameter); }
        /// <summary>
        /// The two flags are captured in a lambda so this call fits the single-parameter TryCall
        /// shape.
        /// </summary>
        public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24, bool includeDeleted) {
            return TryCall(
                parameter1 => epjApi.LesVarerIBruk(parameter1, convertM1ToV24, includeDeleted),
                parameter);
        }

        // write data
        public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter) {
            return TryCall(epjApi.SkrivBrukerInfo, parameter);
        }
        public SkrivCaveSvar SkrivCave(SkrivCave parameter) {
            return TryCall(epjApi.SkrivCave, parameter);
        }
        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter) {
            return TryCall(epjApi.SkrivKorrespondanseInfo, parameter);
        }

        // starting epj
        public StartPasientSvar StartPasient(StartPasient parameter) {
            return TryCall(epjApi.StartPasient, parameter); }

        public StartInboxSvar StartInbox(StartInbox parameter) {
            return TryCall(epjApi.StartInbox, parameter); }

        public StartCaveSvar StartCave(StartCave parameter) {
            return TryCall(epjApi.StartCave, parameter); }

        public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter) {
            return TryCall(epjApi.LesSisteVibCaveOppdatering, parameter);}

        // eventloop calls
        public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(
            LesAntallMeldingerForSignering parameter) {
            return TryCall(epjApi.LesAntallMeldingerForSignering, parameter);
        }

        public SlaSammenPasienterSvar SlaSammenPasienter(
            SlaSammenPasienter parameter) {
            return TryCall(epjApi.SlaSammenPasienter, parameter);
        }

        public LukkSvar Lukk(Lukk parameter) {
            return TryCall(epjApi.Lukk, parameter);
        }

        public SkrivPasientSvar SkrivPasient(SkrivPasient parameter) {
            return TryCall(epjApi.SkrivPasient, parameter);
        }

        public SkrivUtSvar SkrivUt(SkrivUt parameter) {
            return TryCall(epjApi.SkrivUt, parameter);
        }

        public SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivning(SkrivLibVedUtskrivning parameter) {
            return TryCall(epjApi.SkrivLibVedUtskrivning, parameter);
        }

        public SkrivSystemInfoSvar SkrivSystemInfo(SkrivSystemInfo parameter) {
            return TryCall(epjApi.SkrivSystemInfo, parameter);
        }

        public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter) {
            return TryCall(epjApi.LesPasientStatus, parameter);
        }

        // constructors
        public EpjApiFaultHandlingDecorator(IEpjApi epjApi, I18NProperties i18N, IEpjApiDebugLogger epjApiDebugLogger) {
            this.epjApi = epjApi;
            this.i18N = i18N;
            this.epjApiDebugLogger = epjApiDebugLogger;
        }

        // helpers
        private TResult TryCall<TParameter, TResult>(
            Func<TParameter, TResult> func,
            TParameter parameter) where TResult : IEpjApiSvar, new() {

            // The start line is written before the call and the end line in finally, so every
            // call, failed or not, leaves a start/end pair in the timing log.
            epjApiDebugLogger.LogTimestamp(parameter.GetType().Name + " start");
            try {
                TResult result;

                try {
                    // Only the three exception types below become replies; any other exception
                    // still reaches the caller after the end timestamp is logged.
                    result = func(parameter);
                } catch (FaultException<SystemUnavailableInStagingModeFault>) {
                    // Test for if the system is in Staging export mode
                    result = new TResult {
                        Feilmelding = i18N.EpjApiSystemInStagingModeError,
                        InternFeilmelding = "System is in staging mode and cannot accept any client activity. Only administrative activity allowed.",
                        Returkode = 2,
                    };
                    // Returning here still runs the finally block, so the end timestamp is logged.
                    return result;
                } catch (CommunicationObjectFaultedException ex) {
                    // This exception can happen when we have multiple instances of the EPJ forwarding active
                    // using the same EPJ system machine. If this happens we must create a new instance of the
                    // EPJ API. Doing this makes the message such a one time message.
                    // NOTE: the controlling code may have to recall this later on in some cases. This might be the case
                    // when updating the patient name in FM when a patient is fused (while FM is online). In this case
                    // the remote system expects that the new PID is known before doing the fusion.
                    result = new TResult {
                        Returkode = 1,
                        InternFeilmelding = ex.Message,
                    };
                } catch (MessageSecurityException ex) {
                    // This exception suggests that the interface is wrongly configured on either the client or server side.
                    result = new TResult {
                        Returkode = 1,
                        InternFeilmelding = ex.Message,
                    };
                }
                return result;
            }
            finally {
                epjApiDebugLogger.LogTimestamp(parameter.GetType().Name + " end");
            }
        }
    }
}
