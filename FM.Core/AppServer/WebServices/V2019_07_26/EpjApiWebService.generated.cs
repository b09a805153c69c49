/*
 * Defines WCF data contracts for EpjApi messages and a service class whose operations all pass
 * through the same pipeline. Each operation maps its incoming contract object with
 * EpjApiConverter.ConvertSimilar into the matching FM.Common.DataModel.EpjApi type and checks that
 * object's LoginInfo in CommonValidation. Only a login that passes goes on, in its converted
 * Untyped form, to an IWcfNewEpjApiService resolved from the service locator. The backend result
 * or the validation failure result is then mapped back with ConvertSimilar into this namespace's
 * result type. The locator is the only state the service keeps, and it is obtained once per
 * instance in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using Xml.Schema.Linq;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Xsd;
using StructureMap;
using FM.Core.Repositories;
namespace FM.Core.AppServer.WebServices.V2019_07_26
{
    /// <summary>
    /// The DataContract Name repeats the class name, so renaming the class would not change the
    /// serialized element name under this namespace. DebuggerStepThrough makes the debugger step
    /// over these accessors. No DataMember sets a Name, so each wire name is the property name.
    /// With no Order set, the serializer writes inherited typeForesporsel members first and then
    /// these members alphabetically, not in declaration order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="StartInbox")]
    public class StartInbox : typeForesporsel
    {
        
        [DataMember()]
        public string VarslingId
        {
            get;
            set;
        }
        
        [DataMember()]
        public Organisasjon Organisasjon
        {
            get;
            set;
        }
        
        /// <summary>
        /// bool is a value type, so a missing element deserializes as false, and the member is
        /// written even when it was never set.
        /// </summary>
        [DataMember()]
        public bool Callback
        {
            get;
            set;
        }
        
        [DataMember()]
        public string SessionId
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Adds no members; its serialized content is exactly what typeSvar declares, as with the other
    /// empty typeSvar subclasses below.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="StartInboxSvar")]
    public class StartInboxSvar : typeSvar
    {
        
    }
    
    /// <summary>
    /// Carries only the members inherited from typeForesporsel.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="Lukk")]
    public class Lukk : typeForesporsel
    {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="LukkSvar")]
    public class LukkSvar : typeSvar
    {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="StartCave")]
    public class StartCave : typeForesporsel
    {
        
        [DataMember()]
        public Pasient Pasient
        {
            get;
            set;
        }
        
        [DataMember()]
        public string CAVEId
        {
            get;
            set;
        }
        
        [DataMember()]
        public Organisasjon Organisasjon
        {
            get;
            set;
        }
        
        [DataMember()]
        public Innleggelse Innleggelse
        {
            get;
            set;
        }
        
        /// <summary>
        /// As in StartInbox, an absent Callback element reads back as false.
        /// </summary>
        [DataMember()]
        public bool Callback
        {
            get;
            set;
        }
        
        [DataMember()]
        public string SessionId
        {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="StartCaveSvar")]
    public class StartCaveSvar : typeSvar
    {
    }
    
    /// <summary>
    /// Derives from typeCallback, so it carries only Brukernavn and SessionId.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="StartCaveFerdig")]
    public class StartCaveFerdig : typeCallback
    {
    }
    
    /// <summary>
    /// Base for the callback contracts here; it derives from no other contract, so its subclasses
    /// hold only these two members plus their own.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="typeCallback")]
    public class typeCallback
    {
        
        [DataMember()]
        public string Brukernavn
        {
            get;
            set;
        }
        
        [DataMember()]
        public string SessionId
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Adds nothing to typeCallback.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="StartPasientFerdig")]
    public class StartPasientFerdig : typeCallback
    {
    }
    
    /// <summary>
    /// Wraps the list in its own contract so it appears as a nested element inside
    /// StartInboxFerdig. Because the IList&lt;string&gt; member has no collection contract, its
    /// items are written as elements named string in the serializer's array namespace, not as
    /// PasientXxxId elements.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="PasientXxxIds")]
    public class PasientXxxIds
    {
        
        /// <summary>
        /// A null list serializes as a nil element; an empty list serializes as an element with no
        /// children.
        /// </summary>
        [DataMember()]
        public IList<string> PasientXxxId
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Unlike the other typeCallback subclasses, this one adds a member, so its payload differs
    /// from StartCaveFerdig and StartPasientFerdig.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="StartInboxFerdig")]
    public class StartInboxFerdig : typeCallback
    {
        
        [DataMember()]
        public PasientXxxIds PasientXxxIds
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Sent as the argument of the service's SlaSammenPasienter operation, which converts the whole
    /// object, including both MergePasient wrappers, before any login check.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="SlaSammenPasienter")]
    public class SlaSammenPasienter : typeForesporsel
    {
        
        [DataMember()]
        public MergePasient Primaer
        {
            get;
            set;
        }
        
        [DataMember()]
        public MergePasient Sekundaer
        {
            get;
            set;
        }
        
        [DataMember()]
        public string AnsvarligLegeHprId
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Puts one level of nesting around a Pasient, so Primaer and Sekundaer each serialize as an
    /// element that contains a Pasient element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="MergePasient")]
    public class MergePasient
    {
        
        [DataMember()]
        public Pasient Pasient
        {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="SlaSammenPasienterSvar")]
    public class SlaSammenPasienterSvar : typeSvar
    {
    }
    
    /// <summary>
    /// The registration time here is a non-nullable DateTime, so when unset it serializes as
    /// DateTime.MinValue instead of being absent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="VibForHendelse")]
    public class VibForHendelse
    {
        
        [DataMember()]
        public LesVarerIBrukSvar LesVarerIBrukSvar
        {
            get;
            set;
        }
        
        [DataMember()]
        public string PavirketForskrivning
        {
            get;
            set;
        }
        
        [DataMember()]
        public System.DateTime PavirketForskrivningRegistreringstidspunkt
        {
            get;
            set;
        }
        
        [DataMember()]
        public string PavirketForskrivningRegistrertAv
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Same shape as VibForHendelse, except that the registration time is nullable. When unset it
    /// serializes as nil, so a reader can tell "not given" from a real time.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="VibEtterHendelse")]
    public class VibEtterHendelse
    {
        
        [DataMember()]
        public LesVarerIBrukSvar LesVarerIBrukSvar
        {
            get;
            set;
        }
        
        [DataMember()]
        public string PavirketForskrivning
        {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable, unlike the same-named member in VibForHendelse; code that copies between the
        /// two must handle null.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> PavirketForskrivningRegistreringstidspunkt
        {
            get;
            set;
        }
        
        [DataMember()]
        public string PavirketForskrivningRegistrertAv
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Groups a user, a timestamp, a type string, a Pasient and the VibForHendelse and
    /// VibEtterHendelse records into one serialized entry.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="Hendelse")]
    public class Hendelse
    {
        
        [DataMember()]
        public string Bruker
        {
            get;
            set;
        }
        
        /// <summary>
        /// Non-nullable, so an entry built without a timestamp carries DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public System.DateTime Tidsstempel
        {
            get;
            set;
        }
        
        [DataMember()]
        public string Hendelsestype
        {
            get;
            set;
        }
        
        [DataMember()]
        public Pasient Pasient
        {
            get;
            set;
        }
        
        [DataMember()]
        public VibForHendelse VibForHendelse
        {
            get;
            set;
        }
        
        [DataMember()]
        public VibEtterHendelse VibEtterHendelse
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// The SkrivLibVedUtskrivning operation below receives this type; its password check differs
    /// from the other operations.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="SkrivLibVedUtskrivning")]
    public class SkrivLibVedUtskrivning : typeForesporsel
    {
        
        [DataMember()]
        public Pasient Pasient
        {
            get;
            set;
        }
        
        [DataMember()]
        public Organisasjon Organisasjon
        {
            get;
            set;
        }
        
        /// <summary>
        /// Each LibOppforing in the list is serialized in full as a nested element; a null list
        /// serializes as nil.
        /// </summary>
        [DataMember()]
        public IList<LibOppforing> LibOppforing
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Mixes the non-nullable SistEndret with the nullable DatoOppstart, SeponertVedUtskrivning and
    /// LastResept. Only the nullable members can tell "not sent" apart from a default value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="LibOppforing")]
    public class LibOppforing
    {
        
        [DataMember()]
        public string LibId
        {
            get;
            set;
        }
        
        [DataMember()]
        public string ReseptId
        {
            get;
            set;
        }
        
        [DataMember()]
        public string TidligereReseptId
        {
            get;
            set;
        }
        
        [DataMember()]
        public string MeonaId
        {
            get;
            set;
        }
        
        /// <summary>
        /// Always present on the wire; when unset its value is DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public System.DateTime SistEndret
        {
            get;
            set;
        }
        
        [DataMember()]
        public Nullable<System.DateTime> DatoOppstart
        {
            get;
            set;
        }
        
        [DataMember()]
        public ReseptDokLegemiddel ReseptDokLegemiddel
        {
            get;
            set;
        }
        
        /// <summary>
        /// A null here serializes as nil, which differs from an explicit false.
        /// </summary>
        [DataMember()]
        public Nullable<bool> SeponertVedUtskrivning
        {
            get;
            set;
        }
        
        [DataMember()]
        public SeponeringsInfomasjon SeponeringsInfomasjon
        {
            get;
            set;
        }
        
        /// <summary>
        /// The property name differs from its type name; the wire name is SneksKode, taken from the
        /// property.
        /// </summary>
        [DataMember()]
        public Sneks SneksKode
        {
            get;
            set;
        }
        
        [DataMember()]
        public Nullable<bool> LastResept
        {
            get;
            set;
        }
        
        [DataMember()]
        public string RefNr
        {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="SkrivLibVedUtskrivningSvar")]
    public class SkrivLibVedUtskrivningSvar : typeSvar
    {
    }
    
    /// <summary>
    /// Carries only the members inherited from typeForesporsel, as does its result type below.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="SkrivSystemInfo")]
    public class SkrivSystemInfo : typeForesporsel
    {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26", Name="SkrivSystemInfoSvar")]
    public class SkrivSystemInfoSvar : typeSvar
    {
    }
    
    /// <summary>
    /// Each operation resolves its backend through locator.Get at call time instead of caching it
    /// in a field. Every operation except Ping runs the login check before touching the backend.
    /// </summary>
    public class EpjApiWebService : BaseEpjApiWebService, IEpjApiWebService
    {
        
        /// <summary>
        /// Set only in the constructor; CommonValidation also uses it to reach the institution
        /// cache, the user repository and, for SkrivLibVedUtskrivning, the server configuration.
        /// </summary>
        private readonly FM.Common.Framework.IServiceLocator locator;

        public EpjApiWebService() : base()
        {
            // Uses StructureMap's static ObjectFactory, so the container must be configured before
            // this service is constructed; otherwise GetInstance throws and no instance is
            // created.
            locator = ObjectFactory.GetInstance<FM.Common.Framework.IServiceLocator>();
        }
        
        /// <summary>
        /// Skips Execute and login validation, so it answers any caller. string.Format renders a
        /// null argument as empty text, so a null input returns just the fixed prefix.
        /// </summary>
        public string Ping(string inputString)
        {
            return string.Format("Pong in response of a ping: {0}", inputString);
        }
        
        /// <summary>
        /// The reference form of the pipeline that the other operations copy: convert, validate the
        /// login, call the backend only when valid, and convert the result back.
        /// </summary>
        public LesCaveSvar LesCave(LesCave parameter)
        {
            // The body runs as a delegate handed to the inherited Execute, and Execute's return
            // value is what the operation returns.
            return Execute(() =>
            {
                // Conversion happens before validation, because LoginInfo is read from the
                // converted object, not from the incoming contract.
                FM.Common.DataModel.EpjApi.LesCave converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesCave>(parameter);

                // The generic argument is the FM.Common result type, so a failed check already
                // holds a result of the type this operation returns from the backend.
                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.LesCaveSvar>(converted.LoginInfo);
                // The conditional operator evaluates the backend call only when IsValid is true,
                // so a rejected login never reaches IWcfNewEpjApiService; either branch then goes
                // through the same ConvertSimilar.
                return EpjApiConverter.ConvertSimilar<LesCaveSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().LesCave(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the LesVarslinger types and backend method.
        /// </summary>
        public LesVarslingerSvar LesVarslinger(LesVarslinger parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.LesVarslinger converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesVarslinger>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.LesVarslingerSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<LesVarslingerSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().LesVarslinger(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the LesTakst types.
        /// </summary>
        public LesTakstSvar LesTakst(LesTakst parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.LesTakst converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesTakst>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.LesTakstSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<LesTakstSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().LesTakst(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Differs from the other operations: it does not use Execute, and it forwards
        /// convertM1ToV24 to the backend together with a fixed false third argument.
        /// </summary>
        public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24)
        {
            // The return expression, including the backend call and the result conversion, is
            // fully evaluated before the RequestScope is disposed, and disposal also runs if any
            // of them throws.
            using (new FM.Common.Framework.RequestScope())
            {
                FM.Common.DataModel.EpjApi.LesVarerIBruk converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesVarerIBruk>(parameter);
                
                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.LesVarerIBrukSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<LesVarerIBrukSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().LesVarerIBruk(converted.Untyped, convertM1ToV24, false) : validationResult.EpjApiSvar);
            }
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the SkrivBrukerInfo types.
        /// </summary>
        public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.SkrivBrukerInfo converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivBrukerInfo>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.SkrivBrukerInfoSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<SkrivBrukerInfoSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().SkrivBrukerInfo(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the SkrivCave types.
        /// </summary>
        public SkrivCaveSvar SkrivCave(SkrivCave parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.SkrivCave converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivCave>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.SkrivCaveSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<SkrivCaveSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().SkrivCave(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the SkrivKorrespondanseInfo types.
        /// </summary>
        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.SkrivKorrespondanseInfo converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivKorrespondanseInfo>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.SkrivKorrespondanseInfoSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<SkrivKorrespondanseInfoSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().SkrivKorrespondanseInfo(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the LesSisteVibCaveOppdatering types.
        /// </summary>
        public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.LesSisteVibCaveOppdatering converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesSisteVibCaveOppdatering>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.LesSisteVibCaveOppdateringSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<LesSisteVibCaveOppdateringSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().LesSisteVibCaveOppdatering(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the LesAntallMeldingerForSignering types.
        /// </summary>
        public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.LesAntallMeldingerForSignering converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesAntallMeldingerForSignering>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.LesAntallMeldingerForSigneringSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<LesAntallMeldingerForSigneringSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().LesAntallMeldingerForSignering(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave; the converted object includes the MergePasient pair defined
        /// above.
        /// </summary>
        public SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.SlaSammenPasienter converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SlaSammenPasienter>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.SlaSammenPasienterSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<SlaSammenPasienterSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().SlaSammenPasienter(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the SkrivPasient types.
        /// </summary>
        public SkrivPasientSvar SkrivPasient(SkrivPasient parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.SkrivPasient converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivPasient>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.SkrivPasientSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<SkrivPasientSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().SkrivPasient(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the LesPasientStatus types.
        /// </summary>
        public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.LesPasientStatus converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.LesPasientStatus>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.LesPasientStatusSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<LesPasientStatusSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().LesPasientStatus(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// The only operation that can turn off the password comparison.
        /// </summary>
        public SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivning(SkrivLibVedUtskrivning parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.SkrivLibVedUtskrivning converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivLibVedUtskrivning>(parameter);
                // Reads the configuration on every call. When
                // EpjApiWebServiceUseWindowsAuthentication is true, shouldValidatePassword is
                // false; when the setting is false, the password is checked as in every other
                // operation.
                bool shouldValidatePassword = !locator.Get<IServerConfiguration>().EpjApiWebServiceUseWindowsAuthentication;
                // Even without the password check, the user name must still resolve to a user, and
                // LoginInfoValidationHelper must still accept the LoginInfo.
                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.SkrivLibVedUtskrivningSvar>(converted.LoginInfo, shouldValidatePassword);
                return EpjApiConverter.ConvertSimilar<SkrivLibVedUtskrivningSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().SkrivLibVedUtskrivning(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }
        
        /// <summary>
        /// Same pipeline as LesCave, with the SkrivSystemInfo types defined above.
        /// </summary>
        public SkrivSystemInfoSvar SkrivSystemInfo(SkrivSystemInfo parameter)
        {
            return Execute(() =>
            {
                FM.Common.DataModel.EpjApi.SkrivSystemInfo converted = EpjApiConverter.ConvertSimilar<FM.Common.DataModel.EpjApi.SkrivSystemInfo>(parameter);

                var validationResult = CommonValidation<FM.Common.DataModel.EpjApi.SkrivSystemInfoSvar>(converted.LoginInfo);
                return EpjApiConverter.ConvertSimilar<SkrivSystemInfoSvar>(validationResult.IsValid ? locator.Get<FM.Common.ClientServerApi.IWcfNewEpjApiService>().SkrivSystemInfo(converted.Untyped) : validationResult.EpjApiSvar);
            });
        }

        /// <summary>
        /// Runs two checks in order and returns the first failure. LoginInfoValidationHelper checks
        /// the LoginInfo against the institution cache; only if that passes is the user repository
        /// queried. The new() constraint lets the validation result hold a TEpjApiSvar that callers
        /// send back in place of a backend result.
        /// </summary>
        private FM.Common.DataModel.ValidationResult<TEpjApiSvar> CommonValidation<TEpjApiSvar>(FM.Common.DataModel.EpjApi.LoginInfo loginInfo, bool validatePassword = true) where TEpjApiSvar : FM.Common.DataModel.EpjApi.IEpjApiSvar, new()
        {
            // If this check fails, its result is returned unchanged, and the repository is never
            // queried.
            FM.Common.DataModel.ValidationResult<TEpjApiSvar> validationResult = FM.Common.DataModel.EpjApi.ValidatorHelpers.LoginInfoValidationHelper.IsValid<TEpjApiSvar>(loginInfo, locator.Get<FM.Common.DataModel.EpjApi.IInstitutionCache>());

            if (validationResult.IsValid)
            {
                // Looks the user up by BrukerNavn only; the password plays no part in the lookup.
                var user = locator.Get<IUserRepository>().GetUserByUserName(loginInfo.BrukerNavn);

                // The static string.Equals is ordinal and case-sensitive, and it treats two nulls
                // as equal. Example: stored EpjPassword "Abc" and Passord "abc" fail when
                // validatePassword is true; with validatePassword false the same request passes. A
                // missing user fails either way.
                if (user == null || (validatePassword && !string.Equals(user.EpjPassword, loginInfo.Passord)))
                {
                    // Replaces the earlier successful result, so callers see Unauthorized, not the
                    // helper's own result.
                    validationResult = new FM.Common.DataModel.ValidationResult<TEpjApiSvar>(FM.Common.DataModel.ApiCodes.ReturnCode.Unauthorized);
                }
            }

            // Callers check only IsValid; on failure they convert EpjApiSvar into the operation's
            // result.
            return validationResult;
        }
    }
}
