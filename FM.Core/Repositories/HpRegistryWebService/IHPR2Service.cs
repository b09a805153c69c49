namespace FM.Core.Repositories.HpRegistryWebService
{
    using System;
    using GenericFault = FM.Core.Repositories.AdressRegisterWebService.GenericFault;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.nhn.no/reg/HPRv2", ConfigurationName="FM.Core.Repositories.HpRegistryWebService.IHPR2Service")]
    public interface IHPR2Service
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Person HentPerson(int hprNummer, System.Nullable<System.DateTime> påTidspunkt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonResponse")]
        System.Threading.Tasks.Task<Person> HentPersonAsync(int hprNummer, System.Nullable<System.DateTime> påTidspunkt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedHistorikk", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedHistorikkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedHistorikkGenericFaultFault" +
            "", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Person HentPersonMedHistorikk(int hprNummer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedHistorikk", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedHistorikkResponse")]
        System.Threading.Tasks.Task<Person> HentPersonMedHistorikkAsync(int hprNummer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedPersonnummer", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedPersonnummerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedPersonnummerGenericFaultFa" +
            "ult", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Person HentPersonMedPersonnummer(string personNummer, System.Nullable<System.DateTime> påTidspunkt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedPersonnummer", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonMedPersonnummerResponse")]
        System.Threading.Tasks.Task<Person> HentPersonMedPersonnummerAsync(string personNummer, System.Nullable<System.DateTime> påTidspunkt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersoner", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonerGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Person[] HentPersoner(int[] hprNummer, bool medAdresser, System.Nullable<System.DateTime> påTidspunkt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersoner", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentPersonerResponse")]
        System.Threading.Tasks.Task<Person[]> HentPersonerAsync(int[] hprNummer, bool medAdresser, System.Nullable<System.DateTime> påTidspunkt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/Søk", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SøkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SøkGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Person[] Søk(Søkeparametre search);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/Søk", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SøkResponse")]
        System.Threading.Tasks.Task<Person[]> SøkAsync(Søkeparametre search);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/Søk2", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/Søk2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/Søk2GenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        PaginertResultatsett Søk2(Søkeparametre search);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/Søk2", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/Søk2Response")]
        System.Threading.Tasks.Task<PaginertResultatsett> Søk2Async(Søkeparametre search);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettPersonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettPersonGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Person OpprettPerson(Person person);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettPersonResponse")]
        System.Threading.Tasks.Task<Person> OpprettPersonAsync(Person person);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterPersonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterPersonGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Person OppdaterPerson(Person person);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterPersonResponse")]
        System.Threading.Tasks.Task<Person> OppdaterPersonAsync(Person person);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettPersonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettPersonGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettPerson(int hprNummer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettPersonResponse")]
        System.Threading.Tasks.Task SlettPersonAsync(int hprNummer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/ReserverHPRNummerliste", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/ReserverHPRNummerlisteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/ReserverHPRNummerlisteGenericFaultFa" +
            "ult", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        int[] ReserverHPRNummerliste(int antall);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/ReserverHPRNummerliste", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/ReserverHPRNummerlisteResponse")]
        System.Threading.Tasks.Task<int[]> ReserverHPRNummerlisteAsync(int antall);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/FrigiHPRNummerliste", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/FrigiHPRNummerlisteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/FrigiHPRNummerlisteGenericFaultFaul" +
            "t", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void FrigiHPRNummerliste(int[] hprNummer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/FrigiHPRNummerliste", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/FrigiHPRNummerlisteResponse")]
        System.Threading.Tasks.Task FrigiHPRNummerlisteAsync(int[] hprNummer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentReserverteHPRNummer", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentReserverteHPRNummerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentReserverteHPRNummerGenericFaultFa" +
            "ult", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        int[] HentReserverteHPRNummer();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentReserverteHPRNummer", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentReserverteHPRNummerResponse")]
        System.Threading.Tasks.Task<int[]> HentReserverteHPRNummerAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentGodkjenningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentGodkjenningGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Godkjenning HentGodkjenning(int godkjenningId, System.Nullable<System.DateTime> påTidspunkt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentGodkjenningResponse")]
        System.Threading.Tasks.Task<Godkjenning> HentGodkjenningAsync(int godkjenningId, System.Nullable<System.DateTime> påTidspunkt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettGodkjenningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettGodkjenningGenericFaultFaul" +
            "t", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Godkjenning OpprettGodkjenning(int hprNummer, Godkjenning godkjenning);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettGodkjenningResponse")]
        System.Threading.Tasks.Task<Godkjenning> OpprettGodkjenningAsync(int hprNummer, Godkjenning godkjenning);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenningGenericFaultFau" +
            "lt", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Godkjenning OppdaterGodkjenning(Godkjenning godkjenning);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenningResponse")]
        System.Threading.Tasks.Task<Godkjenning> OppdaterGodkjenningAsync(Godkjenning godkjenning);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenningGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettGodkjenning(int godkjenningId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenningResponse")]
        System.Threading.Tasks.Task SlettGodkjenningAsync(int godkjenningId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningSuspensjonspe" +
            "riode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningSuspensjonspe" +
            "riodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningSuspensjonspe" +
            "riodeGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Suspensjonsperiode LeggTilGodkjenningSuspensjonsperiode(int godkjenningId, Suspensjonsperiode suspensjonsPeriode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningSuspensjonspe" +
            "riode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningSuspensjonspe" +
            "riodeResponse")]
        System.Threading.Tasks.Task<Suspensjonsperiode> LeggTilGodkjenningSuspensjonsperiodeAsync(int godkjenningId, Suspensjonsperiode suspensjonsPeriode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilUtdannelsePåGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilUtdannelsePåGodkjenningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilUtdannelsePåGodkjenningGen" +
            "ericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void LeggTilUtdannelsePåGodkjenning(int godkjenningId, int utdannelseId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilUtdannelsePåGodkjenning", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilUtdannelsePåGodkjenningResponse")]
        System.Threading.Tasks.Task LeggTilUtdannelsePåGodkjenningAsync(int godkjenningId, int utdannelseId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentHelsepersonellkategorierSomTi" +
            "llaterTurnus", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentHelsepersonellkategorierSomTi" +
            "llaterTurnusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentHelsepersonellkategorierSomTi" +
            "llaterTurnusGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Kode[] HentHelsepersonellkategorierSomTillaterTurnus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentHelsepersonellkategorierSomTi" +
            "llaterTurnus", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentHelsepersonellkategorierSomTi" +
            "llaterTurnusResponse")]
        System.Threading.Tasks.Task<Kode[]> HentHelsepersonellkategorierSomTillaterTurnusAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SettTurnusTillattflaggPåHelsepersonellk" +
            "ategori", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SettTurnusTillattflaggPåHelsepersonellk" +
            "ategoriResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SettTurnusTillattflaggPåHelsepersonellk" +
            "ategoriGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SettTurnusTillattflaggPåHelsepersonellkategori(string kategori, bool flagg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SettTurnusTillattflaggPåHelsepersonellk" +
            "ategori", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SettTurnusTillattflaggPåHelsepersonellk" +
            "ategoriResponse")]
        System.Threading.Tasks.Task SettTurnusTillattflaggPåHelsepersonellkategoriAsync(string kategori, bool flagg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettRekvisisjonsrett", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettRekvisisjonsrettResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettRekvisisjonsrettGeneric" +
            "FaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Rekvisisjonsrett OpprettRekvisisjonsrett(int godkjenningId, Rekvisisjonsrett rekvisisjonsrett);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettRekvisisjonsrett", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettRekvisisjonsrettResponse")]
        System.Threading.Tasks.Task<Rekvisisjonsrett> OpprettRekvisisjonsrettAsync(int godkjenningId, Rekvisisjonsrett rekvisisjonsrett);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterRekvisisjonsrett", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterRekvisisjonsrettResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterRekvisisjonsrettGenericF" +
            "aultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Rekvisisjonsrett OppdaterRekvisisjonsrett(Rekvisisjonsrett rekvisisjonsrett);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterRekvisisjonsrett", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterRekvisisjonsrettResponse")]
        System.Threading.Tasks.Task<Rekvisisjonsrett> OppdaterRekvisisjonsrettAsync(Rekvisisjonsrett rekvisisjonsrett);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilRekvisisjonsrettSuspensjonspe" +
            "riode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilRekvisisjonsrettSuspensjonspe" +
            "riodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilRekvisisjonsrettSuspensjonspe" +
            "riodeGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Suspensjonsperiode LeggTilRekvisisjonsrettSuspensjonsperiode(int rekvisisjonsrettId, Suspensjonsperiode suspensjonsperiode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilRekvisisjonsrettSuspensjonspe" +
            "riode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilRekvisisjonsrettSuspensjonspe" +
            "riodeResponse")]
        System.Threading.Tasks.Task<Suspensjonsperiode> LeggTilRekvisisjonsrettSuspensjonsperiodeAsync(int rekvisisjonsrettId, Suspensjonsperiode suspensjonsperiode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettRekvisisjonsrett", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettRekvisisjonsrettResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettRekvisisjonsrettGenericFau" +
            "ltFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettRekvisisjonsrett(int rekvisisjonsrettId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettRekvisisjonsrett", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettRekvisisjonsrettResponse")]
        System.Threading.Tasks.Task SlettRekvisisjonsrettAsync(int rekvisisjonsrettId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettSpesialitet", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettSpesialitetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettSpesialitetGenericFaultFaul" +
            "t", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Spesialitet OpprettSpesialitet(int godkjenningId, Spesialitet spesialitet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettSpesialitet", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettSpesialitetResponse")]
        System.Threading.Tasks.Task<Spesialitet> OpprettSpesialitetAsync(int godkjenningId, Spesialitet spesialitet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSpesialitet", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSpesialitetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSpesialitetGenericFaultF" +
            "ault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Spesialitet OppdaterSpesialitet(Spesialitet spesialitet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSpesialitet", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSpesialitetResponse")]
        System.Threading.Tasks.Task<Spesialitet> OppdaterSpesialitetAsync(Spesialitet spesialitet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilSpesialitetSuspensjonsperiode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilSpesialitetSuspensjonsperiodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilSpesialitetSuspensjonsper" +
            "iodeGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Suspensjonsperiode LeggTilSpesialitetSuspensjonsperiode(int spesialitetsId, Suspensjonsperiode suspensjonsperiode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilSpesialitetSuspensjonsperiode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilSpesialitetSuspensjonsperiodeResponse")]
        System.Threading.Tasks.Task<Suspensjonsperiode> LeggTilSpesialitetSuspensjonsperiodeAsync(int spesialitetsId, Suspensjonsperiode suspensjonsperiode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSpesialitet", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSpesialitetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSpesialitetGenericFaultFault" +
            "", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettSpesialitet(int spesialitetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSpesialitet", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSpesialitetResponse")]
        System.Threading.Tasks.Task SlettSpesialitetAsync(int spesialitetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettTilleggskompetanse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettTilleggskompetanseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettTilleggskompetanseGeneric" +
            "FaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Tilleggskompetanse OpprettTilleggskompetanse(int godkjenningId, Tilleggskompetanse tilleggskompetanse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettTilleggskompetanse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettTilleggskompetanseResponse")]
        System.Threading.Tasks.Task<Tilleggskompetanse> OpprettTilleggskompetanseAsync(int godkjenningId, Tilleggskompetanse tilleggskompetanse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterTilleggskompetanse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterTilleggskompetanseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterTilleggskompetanseGene" +
            "ricFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Tilleggskompetanse OppdaterTilleggskompetanse(Tilleggskompetanse tilleggskompetanse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterTilleggskompetanse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterTilleggskompetanseResponse")]
        System.Threading.Tasks.Task<Tilleggskompetanse> OppdaterTilleggskompetanseAsync(Tilleggskompetanse tilleggskompetanse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettTilleggskompetanse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettTilleggskompetanseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettTilleggskompetanseGeneric" +
            "FaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettTilleggskompetanse(int tilleggskompetanseId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettTilleggskompetanse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettTilleggskompetanseResponse")]
        System.Threading.Tasks.Task SlettTilleggskompetanseAsync(int tilleggskompetanseId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdannelse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdannelseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdannelseGenericFaultFaul" +
            "t", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Utdannelse OpprettUtdannelse(int hprNummer, Utdannelse utdannelse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdannelse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdannelseResponse")]
        System.Threading.Tasks.Task<Utdannelse> OpprettUtdannelseAsync(int hprNummer, Utdannelse utdannelse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdannelse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdannelseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdannelseGenericFaultF" +
            "ault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Utdannelse OppdaterUtdannelse(Utdannelse utdannelse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdannelse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdannelseResponse")]
        System.Threading.Tasks.Task<Utdannelse> OppdaterUtdannelseAsync(Utdannelse utdannelse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdannelse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdannelseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdannelseGenericFaultFault" +
            "", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettUtdannelse(int utdannelseId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdannelse", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdannelseResponse")]
        System.Threading.Tasks.Task SlettUtdannelseAsync(int utdannelseId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentUtdanningsinstitusjoner", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentUtdanningsinstitusjonerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentUtdanningsinstitusjonerGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Utdanningsinstitusjon[] HentUtdanningsinstitusjoner();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentUtdanningsinstitusjoner", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentUtdanningsinstitusjonerResponse")]
        System.Threading.Tasks.Task<Utdanningsinstitusjon[]> HentUtdanningsinstitusjonerAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdanningsinstitusjon", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdanningsinstitusjonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdanningsinstitusjonGe" +
            "nericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Utdanningsinstitusjon OpprettUtdanningsinstitusjon(Utdanningsinstitusjon utdanningsinstitusjon);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdanningsinstitusjon", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OpprettUtdanningsinstitusjonResponse")]
        System.Threading.Tasks.Task<Utdanningsinstitusjon> OpprettUtdanningsinstitusjonAsync(Utdanningsinstitusjon utdanningsinstitusjon);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdanningsinstitusjon", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdanningsinstitusjonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdanningsinstitusjonGe" +
            "nericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Utdanningsinstitusjon OppdaterUtdanningsinstitusjon(Utdanningsinstitusjon utdanningsinstitusjon);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdanningsinstitusjon", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterUtdanningsinstitusjonResponse")]
        System.Threading.Tasks.Task<Utdanningsinstitusjon> OppdaterUtdanningsinstitusjonAsync(Utdanningsinstitusjon utdanningsinstitusjon);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdanningsinstitusjon", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdanningsinstitusjonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdanningsinstitusjonGener" +
            "icFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettUtdanningsinstitusjon(int utdanningsinstitusjonId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdanningsinstitusjon", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettUtdanningsinstitusjonResponse")]
        System.Threading.Tasks.Task SlettUtdanningsinstitusjonAsync(int utdanningsinstitusjonId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilAlternativId", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilAlternativIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilAlternativIdGenericFaultFa" +
            "ult", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        AlternativId LeggTilAlternativId(int hprNummer, AlternativId alternativId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilAlternativId", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilAlternativIdResponse")]
        System.Threading.Tasks.Task<AlternativId> LeggTilAlternativIdAsync(int hprNummer, AlternativId alternativId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterAlternativId", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterAlternativIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterAlternativIdGenericFault" +
            "Fault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        AlternativId OppdaterAlternativId(AlternativId alternativId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterAlternativId", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterAlternativIdResponse")]
        System.Threading.Tasks.Task<AlternativId> OppdaterAlternativIdAsync(AlternativId alternativId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettAlternativId", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettAlternativIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettAlternativIdGenericFaultFaul" +
            "t", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettAlternativId(int alternativIdId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettAlternativId", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettAlternativIdResponse")]
        System.Threading.Tasks.Task SlettAlternativIdAsync(int alternativIdId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSuspensjonsperiode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSuspensjonsperiodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSuspensjonsperiodeGen" +
            "ericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Suspensjonsperiode OppdaterSuspensjonsperiode(Suspensjonsperiode suspensjonsperiode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSuspensjonsperiode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterSuspensjonsperiodeResponse")]
        System.Threading.Tasks.Task<Suspensjonsperiode> OppdaterSuspensjonsperiodeAsync(Suspensjonsperiode suspensjonsperiode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSuspensjonsperiode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSuspensjonsperiodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSuspensjonsperiodeGenericF" +
            "aultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettSuspensjonsperiode(int suspensjonsperiodeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSuspensjonsperiode", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettSuspensjonsperiodeResponse")]
        System.Threading.Tasks.Task SlettSuspensjonsperiodeAsync(int suspensjonsperiodeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningVilkår", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningVilkårResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningVilkårGeneri" +
            "cFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Vilkår LeggTilGodkjenningVilkår(int godkjenningId, Vilkår vilkår);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningVilkår", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/LeggTilGodkjenningVilkårResponse")]
        System.Threading.Tasks.Task<Vilkår> LeggTilGodkjenningVilkårAsync(int godkjenningId, Vilkår vilkår);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenningVilkår", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenningVilkårResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenningVilkårGenericFau" +
            "ltFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SlettGodkjenningVilkår(int vilkårId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenningVilkår", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlettGodkjenningVilkårResponse")]
        System.Threading.Tasks.Task SlettGodkjenningVilkårAsync(int vilkårId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenningVilkår", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenningVilkårResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenningVilkårGener" +
            "icFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Vilkår OppdaterGodkjenningVilkår(Vilkår vilkår);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenningVilkår", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/OppdaterGodkjenningVilkårResponse")]
        System.Threading.Tasks.Task<Vilkår> OppdaterGodkjenningVilkårAsync(Vilkår vilkår);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentEndringerForPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentEndringerForPersonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentEndringerForPersonGeneric" +
            "FaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Endringslogginnslag[] HentEndringerForPerson(int hprNummer, System.DateTime fra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentEndringerForPerson", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentEndringerForPersonResponse")]
        System.Threading.Tasks.Task<Endringslogginnslag[]> HentEndringerForPersonAsync(int hprNummer, System.DateTime fra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagretSøk", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagretSøkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagretSøkGenericFaultFault" +
            "", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        EksportData HentLagretSøk(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagretSøk", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagretSøkResponse")]
        System.Threading.Tasks.Task<EksportData> HentLagretSøkAsync(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagredeSøk", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagredeSøkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagredeSøkGenericFaultFault" +
            "", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        LagretSøk[] HentLagredeSøk();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagredeSøk", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentLagredeSøkResponse")]
        System.Threading.Tasks.Task<LagretSøk[]> HentLagredeSøkAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/Ping", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/PingGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        string Ping(string requestId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/Ping", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/PingResponse")]
        System.Threading.Tasks.Task<string> PingAsync(string requestId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentRegisterEndringer", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentRegisterEndringerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentRegisterEndringerGeneric" +
            "FaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        PaginertResultatsett HentRegisterEndringer(System.DateTime fra, System.DateTime til, int side, int resultaterPerSide);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentRegisterEndringer", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/HentRegisterEndringerResponse")]
        System.Threading.Tasks.Task<PaginertResultatsett> HentRegisterEndringerAsync(System.DateTime fra, System.DateTime til, int side, int resultaterPerSide);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlåSammen", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlåSammenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlåSammenGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Person SlåSammen(int hprDestinasjon, int hprUtgår);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlåSammen", ReplyAction="http://schemas.nhn.no/reg/HPRv2/IHPR2Service/SlåSammenResponse")]
        System.Threading.Tasks.Task<Person> SlåSammenAsync(int hprDestinasjon, int hprUtgår);
    }
}
