/*
 * Defines the data contracts of the 2018-07-30 EPJ API version, plus a service class that answers
 * its operations. Each operation converts the incoming contract object to the matching shared
 * EpjApi type with ConvertSimilar and checks its LoginInfo through CommonValidation. It then
 * either forwards the untyped command to the IWcfNewEpjApiService resolved from the locator, or
 * keeps the reply that validation built. Whichever reply results is converted back to this
 * version's response type, and the whole sequence runs inside the base class's Execute. Requests
 * derive from typeForesporsel and responses from typeSvar, so the empty response classes carry
 * only the base members.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.EpjApi.ValidatorHelpers;
using FM.Common.DataModel.Xsd;
using FM.Common.Framework;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using EpjApi = FM.Common.DataModel.EpjApi;

namespace FM.Core.AppServer.WebServices.V2018_07_30
{
    /// <summary>
    /// Status of one patient as sent in LesPasientStatusSvar. SisteOppdatering is nullable, so it
    /// can be null instead of carrying a default date. The DataContract name and namespace fix the
    /// XML element names on the wire, so changing either changes the contract clients of this
    /// version see.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "PasientStatus", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class PasientStatus
    {
        [DataMember]
        public string PasientXxxId { get; set; }
        [DataMember]
        public bool UkjentPasientXxxId { get; set; }
        [DataMember]
        public System.Nullable<System.DateTime> SisteOppdatering { get; set; }
        [DataMember]
        public string SistEndretAv { get; set; }
        [DataMember]
        public bool KreverOppmerksomhet { get; set; }
        [DataMember]
        public KJEndringer KJEndringer { get; set; }
        [DataMember]
        public LokaleEndringer LokaleEndringer { get; set; }
    }

    /// <summary>
    /// Response that adds a list of PasientStatus entries to the typeSvar base members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "LesPasientStatusSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class LesPasientStatusSvar : typeSvar
    {
        [DataMember]
        public System.Collections.Generic.IList<PasientStatus> PasientStatus { get; set; }
    }

    /// <summary>
    /// Request carrying a Pasient and a Resept list; the SkrivKorrespondanseInfo operation below
    /// converts it to EpjApi.SkrivKorrespondanseInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "SkrivKorrespondanseInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class SkrivKorrespondanseInfo : typeForesporsel
    {
        [DataMember]
        public Pasient Pasient { get; set; }
        [DataMember]
        public System.Collections.Generic.IList<Resept> Resept { get; set; }
    }

    /// <summary>
    /// Adds nothing to typeSvar; the type gives the operation's reply its own contract name in this
    /// namespace.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "SkrivKorrespondanseInfoSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class SkrivKorrespondanseInfoSvar : typeSvar
    {
    }

    /// <summary>
    /// SkrivResepterTilVib is nullable, so a client may leave it out; what an omitted value means
    /// is left to the code that handles the converted command.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "SkrivPasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class SkrivPasient : typeForesporsel
    {
        [DataMember]
        public Pasient Pasient { get; set; }
        [DataMember]
        public System.Nullable<bool> SkrivResepterTilVib { get; set; }
        [DataMember]
        public System.Collections.Generic.IList<Resept> Resept { get; set; }
        [DataMember]
        public ReseptHistorikk ReseptHistorikk { get; set; }
        [DataMember]
        public System.Collections.Generic.IList<CAVE> CAVE { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "SkrivPasientSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class SkrivPasientSvar : typeSvar
    {
    }

    /// <summary>
    /// Callback and SessionId appear on StartPasient, StartInbox and StartCave alike, and the
    /// typeCallback family also carries a SessionId.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "StartPasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StartPasient : typeForesporsel
    {
        [DataMember]
        public Pasient Pasient { get; set; }
        [DataMember]
        public string AnsvarligLege { get; set; }
        [DataMember]
        public Organisasjon Organisasjon { get; set; }
        [DataMember]
        public Innleggelse Innleggelse { get; set; }
        [DataMember]
        public string Samstillingstekst { get; set; }
        [DataMember]
        public bool Callback { get; set; }
        [DataMember]
        public string SessionId { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "StartPasientSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StartPasientSvar : typeSvar
    {
    }

    /// <summary>
    /// Identified by VarslingId; unlike StartPasient and StartCave it has no Pasient or Innleggelse
    /// member.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "StartInbox", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StartInbox : typeForesporsel
    {
        [DataMember]
        public string VarslingId { get; set; }
        [DataMember]
        public Organisasjon Organisasjon { get; set; }
        [DataMember]
        public bool Callback { get; set; }
        [DataMember]
        public string SessionId { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "StartInboxSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StartInboxSvar : typeSvar
    {
    }

    /// <summary>
    /// Request with no members beyond those of typeForesporsel.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "Lukk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Lukk : typeForesporsel
    {
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "LukkSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class LukkSvar : typeSvar
    {
    }

    /// <summary>
    /// Same shape as StartPasient, with CAVEId in place of AnsvarligLege and Samstillingstekst.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "StartCave", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StartCave : typeForesporsel
    {
        [DataMember]
        public Pasient Pasient { get; set; }
        [DataMember]
        public string CAVEId { get; set; }
        [DataMember]
        public Organisasjon Organisasjon { get; set; }
        [DataMember]
        public Innleggelse Innleggelse { get; set; }
        [DataMember]
        public bool Callback { get; set; }
        [DataMember]
        public string SessionId { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "StartCaveSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StartCaveSvar : typeSvar
    {
    }
    /// <summary>
    /// Base of the three Ferdig contracts, so each of them carries Brukernavn and SessionId; only
    /// StartInboxFerdig adds a member of its own.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "typeCallback", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class typeCallback
    {
        [DataMember]
        public string Brukernavn { get; set; }
        [DataMember]
        public string SessionId { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "StartCaveFerdig", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StartCaveFerdig : typeCallback
    {
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "StartPasientFerdig", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StartPasientFerdig : typeCallback
    {
    }

    /// <summary>
    /// Puts the id list one level down, so in StartInboxFerdig the strings sit at
    /// PasientXxxIds.PasientXxxId rather than directly on the callback.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "PasientXxxIds", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class PasientXxxIds
    {
        [DataMember]
        public System.Collections.Generic.IList<string> PasientXxxId { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "StartInboxFerdig", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StartInboxFerdig : typeCallback
    {
        [DataMember]
        public PasientXxxIds PasientXxxIds { get; set; }
    }

    /// <summary>
    /// The two patients are separate members, Primaer and Sekundaer, each wrapped in a
    /// MergePasient, so swapping them changes the request.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "SlaSammenPasienter", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class SlaSammenPasienter : typeForesporsel
    {
        [DataMember]
        public MergePasient Primaer { get; set; }
        [DataMember]
        public MergePasient Sekundaer { get; set; }
        [DataMember]
        public string AnsvarligLegeHprId { get; set; }
    }

    /// <summary>
    /// Wraps one Pasient so that each side of SlaSammenPasienter is its own nested element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "MergePasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class MergePasient
    {
        [DataMember]
        public Pasient Pasient { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "SlaSammenPasienterSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class SlaSammenPasienterSvar : typeSvar
    {
    }

    /// <summary>
    /// PavirketForskrivningRegistreringstidspunkt is a plain DateTime here, so when unset it stays
    /// DateTime.MinValue rather than being null. VibEtterHendelse declares the same member as
    /// nullable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "VibForHendelse", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class VibForHendelse
    {
        [DataMember]
        public LesVarerIBrukSvar LesVarerIBrukSvar { get; set; }
        [DataMember]
        public string PavirketForskrivning { get; set; }
        [DataMember]
        public System.DateTime PavirketForskrivningRegistreringstidspunkt { get; set; }
        [DataMember]
        public string PavirketForskrivningRegistrertAv { get; set; }
    }

    /// <summary>
    /// Counterpart of VibForHendelse with the same members, except that the registration timestamp
    /// may be null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "VibEtterHendelse", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class VibEtterHendelse
    {
        [DataMember]
        public LesVarerIBrukSvar LesVarerIBrukSvar { get; set; }
        [DataMember]
        public string PavirketForskrivning { get; set; }
        [DataMember]
        public System.Nullable<System.DateTime> PavirketForskrivningRegistreringstidspunkt { get; set; }
        [DataMember]
        public string PavirketForskrivningRegistrertAv { get; set; }
    }

    /// <summary>
    /// One event: Bruker and Tidsstempel, a string Hendelsestype, the Pasient, and the
    /// VibForHendelse and VibEtterHendelse members, each holding a LesVarerIBrukSvar.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [DataContract(Name = "Hendelse", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Hendelse
    {
        [DataMember]
        public string Bruker { get; set; }
        [DataMember]
        public DateTime Tidsstempel { get; set; }
        [DataMember]
        public string Hendelsestype { get; set; }
        [DataMember]
        public Pasient Pasient { get; set; }
        [DataMember]
        public VibForHendelse VibForHendelse { get; set; }
        [DataMember]
        public VibEtterHendelse VibEtterHendelse { get; set; }
    }

    /// <summary>
    /// Versioned service front. Every operation except Ping follows the same convert, validate,
    /// forward, convert-back steps, differing only in its types and the back-end method it calls.
    /// </summary>
    public class EpjApiWebService : BaseEpjApiWebService, IEpjApiWebService
    {
        /// <summary>
        /// Resolved once per instance in the constructor. The operations and CommonValidation look
        /// up IWcfNewEpjApiService and IInstitutionCache through it on every call instead of
        /// keeping them in fields.
        /// </summary>
        private readonly IServiceLocator locator;

        public EpjApiWebService()
            : base()
        {
            // StructureMap's static ObjectFactory must already have an IServiceLocator registered;
            // otherwise GetInstance throws and the service cannot be constructed.
            locator = StructureMap.ObjectFactory.GetInstance<IServiceLocator>();
        }

        public string Ping(string inputString)
        {
            // Echoes the input without touching the locator. A null inputString yields the prefix
            // with nothing after it, since string.Format writes null arguments as empty.
            return string.Format("Pong in response of a ping: {0}", inputString);
        }

        public LesCaveSvar LesCave(LesCave parameter)
        {
            // Trace: the LesCave parameter becomes EpjApi.LesCave. If its LoginInfo fails
            // validation, the EpjApi.LesCaveSvar held by the result is returned and the back-end
            // is never called. Otherwise the back-end's return value is cast to
            // EpjApi.LesCaveSvar, so a reply of any other type throws InvalidCastException.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.LesCave>();

                var result = CommonValidation<EpjApi.LesCaveSvar>(epjCommand.LoginInfo);

                // The conditional picks the reply before conversion, so the validator's reply and
                // the back-end's reply both pass through the same ConvertSimilar to this version's
                // LesCaveSvar.
                return (result.IsValid ? ((EpjApi.LesCaveSvar)locator.Get<IWcfNewEpjApiService>().LesCave(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<LesCaveSvar>();
            });
        }

        public LesVarslingerSvar LesVarslinger(LesVarslinger parameter)
        {
            // Same steps as LesCave; only LoginInfo is checked in this layer before LesVarslinger
            // is forwarded.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.LesVarslinger>();

                var result = CommonValidation<EpjApi.LesVarslingerSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.LesVarslingerSvar)locator.Get<IWcfNewEpjApiService>().LesVarslinger(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<LesVarslingerSvar>();
            });
        }

        public LesTakstSvar LesTakst(LesTakst parameter)
        {
            // Same steps as LesCave, with the LesTakst types and back-end method.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.LesTakst>();

                var result = CommonValidation<EpjApi.LesTakstSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.LesTakstSvar)locator.Get<IWcfNewEpjApiService>().LesTakst(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<LesTakstSvar>();
            });
        }

        /// <summary>
        /// Unlike the other operations, this one takes an extra flag from the caller besides the
        /// request.
        /// </summary>
        public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24)
        {
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.LesVarerIBruk>();

                var result = CommonValidation<EpjApi.LesVarerIBrukSvar>(epjCommand.LoginInfo);

                // convertM1ToV24 is passed straight through, while the third back-end argument is
                // always false from this entry point.
                return (result.IsValid ? ((EpjApi.LesVarerIBrukSvar)locator.Get<IWcfNewEpjApiService>().LesVarerIBruk(epjCommand.Untyped, convertM1ToV24, false)) : result.EpjApiSvar).ConvertSimilar<LesVarerIBrukSvar>();
            });
        }

        public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter)
        {
            // Same steps as LesCave; a failed LoginInfo check returns the validator's
            // SkrivBrukerInfoSvar and nothing is written.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.SkrivBrukerInfo>();

                var result = CommonValidation<EpjApi.SkrivBrukerInfoSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.SkrivBrukerInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivBrukerInfo(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<SkrivBrukerInfoSvar>();
            });
        }

        public SkrivCaveSvar SkrivCave(SkrivCave parameter)
        {
            // Same steps as LesCave; nothing is forwarded unless LoginInfo validates.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.SkrivCave>();

                var result = CommonValidation<EpjApi.SkrivCaveSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.SkrivCaveSvar)locator.Get<IWcfNewEpjApiService>().SkrivCave(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<SkrivCaveSvar>();
            });
        }

        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter)
        {
            // Same steps as LesCave. The Pasient and Resept list are not inspected here, only
            // passed on inside the converted command.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.SkrivKorrespondanseInfo>();

                var result = CommonValidation<EpjApi.SkrivKorrespondanseInfoSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.SkrivKorrespondanseInfoSvar)locator.Get<IWcfNewEpjApiService>().SkrivKorrespondanseInfo(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<SkrivKorrespondanseInfoSvar>();
            });
        }

        public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter)
        {
            // Same steps as LesCave, with the LesSisteVibCaveOppdatering types.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.LesSisteVibCaveOppdatering>();

                var result = CommonValidation<EpjApi.LesSisteVibCaveOppdateringSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.LesSisteVibCaveOppdateringSvar)locator.Get<IWcfNewEpjApiService>().LesSisteVibCaveOppdatering(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<LesSisteVibCaveOppdateringSvar>();
            });
        }

        public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter)
        {
            // Same steps as LesCave, with the LesAntallMeldingerForSignering types.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.LesAntallMeldingerForSignering>();

                var result = CommonValidation<EpjApi.LesAntallMeldingerForSigneringSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.LesAntallMeldingerForSigneringSvar)locator.Get<IWcfNewEpjApiService>().LesAntallMeldingerForSignering(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<LesAntallMeldingerForSigneringSvar>();
            });
        }

        public SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter)
        {
            // Only the request's LoginInfo is checked here. Primaer, Sekundaer and
            // AnsvarligLegeHprId reach the back-end without checks in this layer.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.SlaSammenPasienter>();

                var result = CommonValidation<EpjApi.SlaSammenPasienterSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.SlaSammenPasienterSvar)locator.Get<IWcfNewEpjApiService>().SlaSammenPasienter(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<SlaSammenPasienterSvar>();
            });
        }

        public SkrivPasientSvar SkrivPasient(SkrivPasient parameter)
        {
            // Same steps as LesCave. SkrivResepterTilVib, Resept, ReseptHistorikk and CAVE travel
            // inside the converted command unchecked here.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.SkrivPasient>();

                var result = CommonValidation<EpjApi.SkrivPasientSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.SkrivPasientSvar)locator.Get<IWcfNewEpjApiService>().SkrivPasient(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<SkrivPasientSvar>();
            });
        }

        public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter)
        {
            // Same steps as LesCave; the back-end reply is converted to LesPasientStatusSvar with
            // its PasientStatus list.
            return Execute(() =>
            {
                var epjCommand = parameter.ConvertSimilar<EpjApi.LesPasientStatus>();

                var result = CommonValidation<EpjApi.LesPasientStatusSvar>(epjCommand.LoginInfo);

                return (result.IsValid ? ((EpjApi.LesPasientStatusSvar)locator.Get<IWcfNewEpjApiService>().LesPasientStatus(epjCommand.Untyped)) : result.EpjApiSvar).ConvertSimilar<LesPasientStatusSvar>();
            });
        }

        /// <summary>
        /// Checks only the LoginInfo, against the institution cache resolved from the locator, and
        /// passes the same two null arguments for every operation. TEpjApiSvar is the reply type
        /// whose instance callers return from result.EpjApiSvar when IsValid is false.
        /// </summary>
        private ValidationResult<TEpjApiSvar> CommonValidation<TEpjApiSvar>(EpjApi.LoginInfo loginInfo) where TEpjApiSvar : EpjApi.IEpjApiSvar, new()
        {
            return LoginInfoValidationHelper.IsValid<TEpjApiSvar>(loginInfo, locator.Get<EpjApi.IInstitutionCache>(), null, null);
        }
    }
}
