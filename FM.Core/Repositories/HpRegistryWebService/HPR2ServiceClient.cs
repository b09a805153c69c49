namespace FM.Core.Repositories.HpRegistryWebService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HPR2ServiceClient : System.ServiceModel.ClientBase<IHPR2Service>,IHPR2Service {
        
        public HPR2ServiceClient() :  
                base() {
        }

        public HPR2ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HPR2ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HPR2ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HPR2ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Person HentPerson(int hprNummer, System.Nullable<System.DateTime> påTidspunkt) {
            return base.Channel.HentPerson(hprNummer, påTidspunkt);
        }

        public System.Threading.Tasks.Task<Person> HentPersonAsync(int hprNummer, System.Nullable<System.DateTime> påTidspunkt) {
            return base.Channel.HentPersonAsync(hprNummer, påTidspunkt);
        }

        public Person HentPersonMedHistorikk(int hprNummer) {
            return base.Channel.HentPersonMedHistorikk(hprNummer);
        }

        public System.Threading.Tasks.Task<Person> HentPersonMedHistorikkAsync(int hprNummer) {
            return base.Channel.HentPersonMedHistorikkAsync(hprNummer);
        }

        public Person HentPersonMedPersonnummer(string personNummer, System.Nullable<System.DateTime> påTidspunkt) {
            return base.Channel.HentPersonMedPersonnummer(personNummer, påTidspunkt);
        }

        public System.Threading.Tasks.Task<Person> HentPersonMedPersonnummerAsync(string personNummer, System.Nullable<System.DateTime> påTidspunkt) {
            return base.Channel.HentPersonMedPersonnummerAsync(personNummer, påTidspunkt);
        }

        public Person[] HentPersoner(int[] hprNummer, bool medAdresser, System.Nullable<System.DateTime> påTidspunkt) {
            return base.Channel.HentPersoner(hprNummer, medAdresser, påTidspunkt);
        }

        public System.Threading.Tasks.Task<Person[]> HentPersonerAsync(int[] hprNummer, bool medAdresser, System.Nullable<System.DateTime> påTidspunkt) {
            return base.Channel.HentPersonerAsync(hprNummer, medAdresser, påTidspunkt);
        }
        
        public Person[] Søk(Søkeparametre search) {
            return base.Channel.Søk(search);
        }

        public System.Threading.Tasks.Task<Person[]> SøkAsync(Søkeparametre search) {
            return base.Channel.SøkAsync(search);
        }
        
        public PaginertResultatsett Søk2(Søkeparametre search) {
            return base.Channel.Søk2(search);
        }
        
        public System.Threading.Tasks.Task<PaginertResultatsett> Søk2Async(Søkeparametre search) {
            return base.Channel.Søk2Async(search);
        }

        public Person OpprettPerson(Person person) {
            return base.Channel.OpprettPerson(person);
        }

        public System.Threading.Tasks.Task<Person> OpprettPersonAsync(Person person) {
            return base.Channel.OpprettPersonAsync(person);
        }

        public Person OppdaterPerson(Person person) {
            return base.Channel.OppdaterPerson(person);
        }

        public System.Threading.Tasks.Task<Person> OppdaterPersonAsync(Person person) {
            return base.Channel.OppdaterPersonAsync(person);
        }
        
        public void SlettPerson(int hprNummer) {
            base.Channel.SlettPerson(hprNummer);
        }
        
        public System.Threading.Tasks.Task SlettPersonAsync(int hprNummer) {
            return base.Channel.SlettPersonAsync(hprNummer);
        }

        public int[] ReserverHPRNummerliste(int antall) {
            return base.Channel.ReserverHPRNummerliste(antall);
        }

        public System.Threading.Tasks.Task<int[]> ReserverHPRNummerlisteAsync(int antall) {
            return base.Channel.ReserverHPRNummerlisteAsync(antall);
        }

        public void FrigiHPRNummerliste(int[] hprNummer) {
            base.Channel.FrigiHPRNummerliste(hprNummer);
        }

        public System.Threading.Tasks.Task FrigiHPRNummerlisteAsync(int[] hprNummer) {
            return base.Channel.FrigiHPRNummerlisteAsync(hprNummer);
        }
        
        public int[] HentReserverteHPRNummer() {
            return base.Channel.HentReserverteHPRNummer();
        }

        public System.Threading.Tasks.Task<int[]> HentReserverteHPRNummerAsync() {
            return base.Channel.HentReserverteHPRNummerAsync();
        }

        public Godkjenning HentGodkjenning(int godkjenningId, System.Nullable<System.DateTime> påTidspunkt) {
            return base.Channel.HentGodkjenning(godkjenningId, påTidspunkt);
        }

        public System.Threading.Tasks.Task<Godkjenning> HentGodkjenningAsync(int godkjenningId, System.Nullable<System.DateTime> påTidspunkt) {
            return base.Channel.HentGodkjenningAsync(godkjenningId, påTidspunkt);
        }

        public Godkjenning OpprettGodkjenning(int hprNummer, Godkjenning godkjenning) {
            return base.Channel.OpprettGodkjenning(hprNummer, godkjenning);
        }

        public System.Threading.Tasks.Task<Godkjenning> OpprettGodkjenningAsync(int hprNummer, Godkjenning godkjenning) {
            return base.Channel.OpprettGodkjenningAsync(hprNummer, godkjenning);
        }

        public Godkjenning OppdaterGodkjenning(Godkjenning godkjenning) {
            return base.Channel.OppdaterGodkjenning(godkjenning);
        }

        public System.Threading.Tasks.Task<Godkjenning> OppdaterGodkjenningAsync(Godkjenning godkjenning) {
            return base.Channel.OppdaterGodkjenningAsync(godkjenning);
        }
        
        public void SlettGodkjenning(int godkjenningId) {
            base.Channel.SlettGodkjenning(godkjenningId);
        }
        
        public System.Threading.Tasks.Task SlettGodkjenningAsync(int godkjenningId) {
            return base.Channel.SlettGodkjenningAsync(godkjenningId);
        }
        
        public Suspensjonsperiode LeggTilGodkjenningSuspensjonsperiode(int godkjenningId, Suspensjonsperiode suspensjonsPeriode) {
            return base.Channel.LeggTilGodkjenningSuspensjonsperiode(godkjenningId, suspensjonsPeriode);
        }

        public System.Threading.Tasks.Task<Suspensjonsperiode> LeggTilGodkjenningSuspensjonsperiodeAsync(int godkjenningId, Suspensjonsperiode suspensjonsPeriode) {
            return base.Channel.LeggTilGodkjenningSuspensjonsperiodeAsync(godkjenningId, suspensjonsPeriode);
        }

        public void LeggTilUtdannelsePåGodkjenning(int godkjenningId, int utdannelseId) {
            base.Channel.LeggTilUtdannelsePåGodkjenning(godkjenningId, utdannelseId);
        }

        public System.Threading.Tasks.Task LeggTilUtdannelsePåGodkjenningAsync(int godkjenningId, int utdannelseId) {
            return base.Channel.LeggTilUtdannelsePåGodkjenningAsync(godkjenningId, utdannelseId);
        }
        
        public Kode[] HentHelsepersonellkategorierSomTillaterTurnus() {
            return base.Channel.HentHelsepersonellkategorierSomTillaterTurnus();
        }

        public System.Threading.Tasks.Task<Kode[]> HentHelsepersonellkategorierSomTillaterTurnusAsync() {
            return base.Channel.HentHelsepersonellkategorierSomTillaterTurnusAsync();
        }

        public void SettTurnusTillattflaggPåHelsepersonellkategori(string kategori, bool flagg) {
            base.Channel.SettTurnusTillattflaggPåHelsepersonellkategori(kategori, flagg);
        }

        public System.Threading.Tasks.Task SettTurnusTillattflaggPåHelsepersonellkategoriAsync(string kategori, bool flagg) {
            return base.Channel.SettTurnusTillattflaggPåHelsepersonellkategoriAsync(kategori, flagg);
        }

        public Rekvisisjonsrett OpprettRekvisisjonsrett(int godkjenningId, Rekvisisjonsrett rekvisisjonsrett) {
            return base.Channel.OpprettRekvisisjonsrett(godkjenningId, rekvisisjonsrett);
        }

        public System.Threading.Tasks.Task<Rekvisisjonsrett> OpprettRekvisisjonsrettAsync(int godkjenningId, Rekvisisjonsrett rekvisisjonsrett) {
            return base.Channel.OpprettRekvisisjonsrettAsync(godkjenningId, rekvisisjonsrett);
        }

        public Rekvisisjonsrett OppdaterRekvisisjonsrett(Rekvisisjonsrett rekvisisjonsrett) {
            return base.Channel.OppdaterRekvisisjonsrett(rekvisisjonsrett);
        }

        public System.Threading.Tasks.Task<Rekvisisjonsrett> OppdaterRekvisisjonsrettAsync(Rekvisisjonsrett rekvisisjonsrett) {
            return base.Channel.OppdaterRekvisisjonsrettAsync(rekvisisjonsrett);
        }
        
        public Suspensjonsperiode LeggTilRekvisisjonsrettSuspensjonsperiode(int rekvisisjonsrettId, Suspensjonsperiode suspensjonsperiode) {
            return base.Channel.LeggTilRekvisisjonsrettSuspensjonsperiode(rekvisisjonsrettId, suspensjonsperiode);
        }

        public System.Threading.Tasks.Task<Suspensjonsperiode> LeggTilRekvisisjonsrettSuspensjonsperiodeAsync(int rekvisisjonsrettId, Suspensjonsperiode suspensjonsperiode) {
            return base.Channel.LeggTilRekvisisjonsrettSuspensjonsperiodeAsync(rekvisisjonsrettId, suspensjonsperiode);
        }

        public void SlettRekvisisjonsrett(int rekvisisjonsrettId) {
            base.Channel.SlettRekvisisjonsrett(rekvisisjonsrettId);
        }

        public System.Threading.Tasks.Task SlettRekvisisjonsrettAsync(int rekvisisjonsrettId) {
            return base.Channel.SlettRekvisisjonsrettAsync(rekvisisjonsrettId);
        }

        public Spesialitet OpprettSpesialitet(int godkjenningId, Spesialitet spesialitet) {
            return base.Channel.OpprettSpesialitet(godkjenningId, spesialitet);
        }

        public System.Threading.Tasks.Task<Spesialitet> OpprettSpesialitetAsync(int godkjenningId, Spesialitet spesialitet) {
            return base.Channel.OpprettSpesialitetAsync(godkjenningId, spesialitet);
        }

        public Spesialitet OppdaterSpesialitet(Spesialitet spesialitet) {
            return base.Channel.OppdaterSpesialitet(spesialitet);
        }

        public System.Threading.Tasks.Task<Spesialitet> OppdaterSpesialitetAsync(Spesialitet spesialitet) {
            return base.Channel.OppdaterSpesialitetAsync(spesialitet);
        }
        
        public Suspensjonsperiode LeggTilSpesialitetSuspensjonsperiode(int spesialitetsId, Suspensjonsperiode suspensjonsperiode) {
            return base.Channel.LeggTilSpesialitetSuspensjonsperiode(spesialitetsId, suspensjonsperiode);
        }

        public System.Threading.Tasks.Task<Suspensjonsperiode> LeggTilSpesialitetSuspensjonsperiodeAsync(int spesialitetsId, Suspensjonsperiode suspensjonsperiode) {
            return base.Channel.LeggTilSpesialitetSuspensjonsperiodeAsync(spesialitetsId, suspensjonsperiode);
        }

        public void SlettSpesialitet(int spesialitetId) {
            base.Channel.SlettSpesialitet(spesialitetId);
        }

        public System.Threading.Tasks.Task SlettSpesialitetAsync(int spesialitetId) {
            return base.Channel.SlettSpesialitetAsync(spesialitetId);
        }

        public Tilleggskompetanse OpprettTilleggskompetanse(int godkjenningId, Tilleggskompetanse tilleggskompetanse) {
            return base.Channel.OpprettTilleggskompetanse(godkjenningId, tilleggskompetanse);
        }

        public System.Threading.Tasks.Task<Tilleggskompetanse> OpprettTilleggskompetanseAsync(int godkjenningId, Tilleggskompetanse tilleggskompetanse) {
            return base.Channel.OpprettTilleggskompetanseAsync(godkjenningId, tilleggskompetanse);
        }

        public Tilleggskompetanse OppdaterTilleggskompetanse(Tilleggskompetanse tilleggskompetanse) {
            return base.Channel.OppdaterTilleggskompetanse(tilleggskompetanse);
        }

        public System.Threading.Tasks.Task<Tilleggskompetanse> OppdaterTilleggskompetanseAsync(Tilleggskompetanse tilleggskompetanse) {
            return base.Channel.OppdaterTilleggskompetanseAsync(tilleggskompetanse);
        }
        
        public void SlettTilleggskompetanse(int tilleggskompetanseId) {
            base.Channel.SlettTilleggskompetanse(tilleggskompetanseId);
        }

        public System.Threading.Tasks.Task SlettTilleggskompetanseAsync(int tilleggskompetanseId) {
            return base.Channel.SlettTilleggskompetanseAsync(tilleggskompetanseId);
        }

        public Utdannelse OpprettUtdannelse(int hprNummer, Utdannelse utdannelse) {
            return base.Channel.OpprettUtdannelse(hprNummer, utdannelse);
        }

        public System.Threading.Tasks.Task<Utdannelse> OpprettUtdannelseAsync(int hprNummer, Utdannelse utdannelse) {
            return base.Channel.OpprettUtdannelseAsync(hprNummer, utdannelse);
        }

        public Utdannelse OppdaterUtdannelse(Utdannelse utdannelse) {
            return base.Channel.OppdaterUtdannelse(utdannelse);
        }

        public System.Threading.Tasks.Task<Utdannelse> OppdaterUtdannelseAsync(Utdannelse utdannelse) {
            return base.Channel.OppdaterUtdannelseAsync(utdannelse);
        }
        
        public void SlettUtdannelse(int utdannelseId) {
            base.Channel.SlettUtdannelse(utdannelseId);
        }
        
        public System.Threading.Tasks.Task SlettUtdannelseAsync(int utdannelseId) {
            return base.Channel.SlettUtdannelseAsync(utdannelseId);
        }
        
        public Utdanningsinstitusjon[] HentUtdanningsinstitusjoner() {
            return base.Channel.HentUtdanningsinstitusjoner();
        }

        public System.Threading.Tasks.Task<Utdanningsinstitusjon[]> HentUtdanningsinstitusjonerAsync() {
            return base.Channel.HentUtdanningsinstitusjonerAsync();
        }

        public Utdanningsinstitusjon OpprettUtdanningsinstitusjon(Utdanningsinstitusjon utdanningsinstitusjon) {
            return base.Channel.OpprettUtdanningsinstitusjon(utdanningsinstitusjon);
        }

        public System.Threading.Tasks.Task<Utdanningsinstitusjon> OpprettUtdanningsinstitusjonAsync(Utdanningsinstitusjon utdanningsinstitusjon) {
            return base.Channel.OpprettUtdanningsinstitusjonAsync(utdanningsinstitusjon);
        }

        public Utdanningsinstitusjon OppdaterUtdanningsinstitusjon(Utdanningsinstitusjon utdanningsinstitusjon) {
            return base.Channel.OppdaterUtdanningsinstitusjon(utdanningsinstitusjon);
        }

        public System.Threading.Tasks.Task<Utdanningsinstitusjon> OppdaterUtdanningsinstitusjonAsync(Utdanningsinstitusjon utdanningsinstitusjon) {
            return base.Channel.OppdaterUtdanningsinstitusjonAsync(utdanningsinstitusjon);
        }
        
        public void SlettUtdanningsinstitusjon(int utdanningsinstitusjonId) {
            base.Channel.SlettUtdanningsinstitusjon(utdanningsinstitusjonId);
        }
        
        public System.Threading.Tasks.Task SlettUtdanningsinstitusjonAsync(int utdanningsinstitusjonId) {
            return base.Channel.SlettUtdanningsinstitusjonAsync(utdanningsinstitusjonId);
        }
        
        public AlternativId LeggTilAlternativId(int hprNummer, AlternativId alternativId) {
            return base.Channel.LeggTilAlternativId(hprNummer, alternativId);
        }

        public System.Threading.Tasks.Task<AlternativId> LeggTilAlternativIdAsync(int hprNummer, AlternativId alternativId) {
            return base.Channel.LeggTilAlternativIdAsync(hprNummer, alternativId);
        }

        public AlternativId OppdaterAlternativId(AlternativId alternativId) {
            return base.Channel.OppdaterAlternativId(alternativId);
        }

        public System.Threading.Tasks.Task<AlternativId> OppdaterAlternativIdAsync(AlternativId alternativId) {
            return base.Channel.OppdaterAlternativIdAsync(alternativId);
        }
        
        public void SlettAlternativId(int alternativIdId) {
            base.Channel.SlettAlternativId(alternativIdId);
        }
        
        public System.Threading.Tasks.Task SlettAlternativIdAsync(int alternativIdId) {
            return base.Channel.SlettAlternativIdAsync(alternativIdId);
        }

        public Suspensjonsperiode OppdaterSuspensjonsperiode(Suspensjonsperiode suspensjonsperiode) {
            return base.Channel.OppdaterSuspensjonsperiode(suspensjonsperiode);
        }

        public System.Threading.Tasks.Task<Suspensjonsperiode> OppdaterSuspensjonsperiodeAsync(Suspensjonsperiode suspensjonsperiode) {
            return base.Channel.OppdaterSuspensjonsperiodeAsync(suspensjonsperiode);
        }
        
        public void SlettSuspensjonsperiode(int suspensjonsperiodeId) {
            base.Channel.SlettSuspensjonsperiode(suspensjonsperiodeId);
        }
        
        public System.Threading.Tasks.Task SlettSuspensjonsperiodeAsync(int suspensjonsperiodeId) {
            return base.Channel.SlettSuspensjonsperiodeAsync(suspensjonsperiodeId);
        }
        
        public Vilkår LeggTilGodkjenningVilkår(int godkjenningId, Vilkår vilkår) {
            return base.Channel.LeggTilGodkjenningVilkår(godkjenningId, vilkår);
        }

        public System.Threading.Tasks.Task<Vilkår> LeggTilGodkjenningVilkårAsync(int godkjenningId, Vilkår vilkår) {
            return base.Channel.LeggTilGodkjenningVilkårAsync(godkjenningId, vilkår);
        }

        public void SlettGodkjenningVilkår(int vilkårId) {
            base.Channel.SlettGodkjenningVilkår(vilkårId);
        }

        public System.Threading.Tasks.Task SlettGodkjenningVilkårAsync(int vilkårId) {
            return base.Channel.SlettGodkjenningVilkårAsync(vilkårId);
        }

        public Vilkår OppdaterGodkjenningVilkår(Vilkår vilkår) {
            return base.Channel.OppdaterGodkjenningVilkår(vilkår);
        }

        public System.Threading.Tasks.Task<Vilkår> OppdaterGodkjenningVilkårAsync(Vilkår vilkår) {
            return base.Channel.OppdaterGodkjenningVilkårAsync(vilkår);
        }
        
        public Endringslogginnslag[] HentEndringerForPerson(int hprNummer, System.DateTime fra) {
            return base.Channel.HentEndringerForPerson(hprNummer, fra);
        }
        
        public System.Threading.Tasks.Task<Endringslogginnslag[]> HentEndringerForPersonAsync(int hprNummer, System.DateTime fra) {
            return base.Channel.HentEndringerForPersonAsync(hprNummer, fra);
        }
        
        public EksportData HentLagretSøk(string id) {
            return base.Channel.HentLagretSøk(id);
        }
        
        public System.Threading.Tasks.Task<EksportData> HentLagretSøkAsync(string id) {
            return base.Channel.HentLagretSøkAsync(id);
        }

        public LagretSøk[] HentLagredeSøk() {
            return base.Channel.HentLagredeSøk();
        }
        
        public System.Threading.Tasks.Task<LagretSøk[]> HentLagredeSøkAsync() {
            return base.Channel.HentLagredeSøkAsync();
        }
        
        public string Ping(string requestId) {
            return base.Channel.Ping(requestId);
        }

        public System.Threading.Tasks.Task<string> PingAsync(string requestId) {
            return base.Channel.PingAsync(requestId);
        }
        
        public PaginertResultatsett HentRegisterEndringer(System.DateTime fra, System.DateTime til, int side, int resultaterPerSide) {
            return base.Channel.HentRegisterEndringer(fra, til, side, resultaterPerSide);
        }
        
        public System.Threading.Tasks.Task<PaginertResultatsett> HentRegisterEndringerAsync(System.DateTime fra, System.DateTime til, int side, int resultaterPerSide) {
            return base.Channel.HentRegisterEndringerAsync(fra, til, side, resultaterPerSide);
        }
        
        public Person SlåSammen(int hprDestinasjon, int hprUtgår) {
            return base.Channel.SlåSammen(hprDestinasjon, hprUtgår);
        }
        
        public System.Threading.Tasks.Task<Person> SlåSammenAsync(int hprDestinasjon, int hprUtgår) {
            return base.Channel.SlåSammenAsync(hprDestinasjon, hprUtgår);
        }
    }
}
