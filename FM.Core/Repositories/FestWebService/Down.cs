#pragma warning disable 1591

namespace FM.Core.Repositories.FestWebService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslag {

        private CS behandlingsfaseField;

        private string minTidForrigeDoseringField;

        private string varighetField;

        private ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslagDoseringsregel[] doseringsregelField;

        private ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslagGodkjentNormaldose[] godkjentNormaldoseField;

        private ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslagGodkjentMaksimaldose[] godkjentMaksimaldoseField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CS Behandlingsfase {
            get {
                return this.behandlingsfaseField;
            }
            set {
                this.behandlingsfaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "duration", Order = 1)]
        public string MinTidForrigeDosering {
            get {
                return this.minTidForrigeDoseringField;
            }
            set {
                this.minTidForrigeDoseringField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "duration", Order = 2)]
        public string Varighet {
            get {
                return this.varighetField;
            }
            set {
                this.varighetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Doseringsregel", Order = 3)]
        public ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslagDoseringsregel[] Doseringsregel {
            get {
                return this.doseringsregelField;
            }
            set {
                this.doseringsregelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("GodkjentNormaldose", Order = 4)]
        public ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslagGodkjentNormaldose[] GodkjentNormaldose {
            get {
                return this.godkjentNormaldoseField;
            }
            set {
                this.godkjentNormaldoseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("GodkjentMaksimaldose", Order = 5)]
        public ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslagGodkjentMaksimaldose[] GodkjentMaksimaldose {
            get {
                return this.godkjentMaksimaldoseField;
            }
            set {
                this.godkjentMaksimaldoseField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslagDoseringsregel {

        private CS doseresEtterField;

        private decimal ovreGrenseField;

        private bool ovreGrenseFieldSpecified;

        private decimal nedreGrenseField;

        private bool nedreGrenseFieldSpecified;

        private CV enhetField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CS DoseresEtter {
            get {
                return this.doseresEtterField;
            }
            set {
                this.doseresEtterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public decimal OvreGrense {
            get {
                return this.ovreGrenseField;
            }
            set {
                this.ovreGrenseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OvreGrenseSpecified {
            get {
                return this.ovreGrenseFieldSpecified;
            }
            set {
                this.ovreGrenseFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public decimal NedreGrense {
            get {
                return this.nedreGrenseField;
            }
            set {
                this.nedreGrenseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NedreGrenseSpecified {
            get {
                return this.nedreGrenseFieldSpecified;
            }
            set {
                this.nedreGrenseFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public CV Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslagGodkjentNormaldose {

        private decimal ovreNormaldoseField;

        private decimal nedreNormaldoseField;

        private CV enhetField;

        private int minAntDoserField;

        private bool minAntDoserFieldSpecified;

        private int maksAntDoserField;

        private bool maksAntDoserFieldSpecified;

        private CV periodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public decimal OvreNormaldose {
            get {
                return this.ovreNormaldoseField;
            }
            set {
                this.ovreNormaldoseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public decimal NedreNormaldose {
            get {
                return this.nedreNormaldoseField;
            }
            set {
                this.nedreNormaldoseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public CV Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public int MinAntDoser {
            get {
                return this.minAntDoserField;
            }
            set {
                this.minAntDoserField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinAntDoserSpecified {
            get {
                return this.minAntDoserFieldSpecified;
            }
            set {
                this.minAntDoserFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public int MaksAntDoser {
            get {
                return this.maksAntDoserField;
            }
            set {
                this.maksAntDoserField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaksAntDoserSpecified {
            get {
                return this.maksAntDoserFieldSpecified;
            }
            set {
                this.maksAntDoserFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public CV Periode {
            get {
                return this.periodeField;
            }
            set {
                this.periodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnoseDiagnoseBehandlingLegemiddelforslagDoseringsforslagGodkjentMaksimaldose {

        private decimal maksimaldoseField;

        private CV enhetField;

        private CV periodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public decimal Maksimaldose {
            get {
                return this.maksimaldoseField;
            }
            set {
                this.maksimaldoseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public CV Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public CV Periode {
            get {
                return this.periodeField;
            }
            set {
                this.periodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatRefusjonOppfRefusjonOppfRefusjon : typeEnkeltoppforingFest {

        private ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmel refusjonshjemmelField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmel Refusjonshjemmel {
            get {
                return this.refusjonshjemmelField;
            }
            set {
                this.refusjonshjemmelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmel {

        private CV refusjonshjemmelField;

        private bool kreverVarekoblingField;

        private bool kreverVedtakField;

        private ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmelRefusjonsgruppe[] refusjonsgruppeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CV Refusjonshjemmel {
            get {
                return this.refusjonshjemmelField;
            }
            set {
                this.refusjonshjemmelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool KreverVarekobling {
            get {
                return this.kreverVarekoblingField;
            }
            set {
                this.kreverVarekoblingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool KreverVedtak {
            get {
                return this.kreverVedtakField;
            }
            set {
                this.kreverVedtakField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Refusjonsgruppe", Order = 3)]
        public ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmelRefusjonsgruppe[] Refusjonsgruppe {
            get {
                return this.refusjonsgruppeField;
            }
            set {
                this.refusjonsgruppeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmelRefusjonsgruppe {

        private string idField;

        private CV gruppeNrField;

        private CV atcField;

        private bool kreverRefusjonskodeField;

        private string refusjonsberettighetBrukField;

        private string[] refVilkarField;

        private ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmelRefusjonsgruppeRefusjonskode[] refusjonskodeField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "ID", Order = 0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public CV GruppeNr {
            get {
                return this.gruppeNrField;
            }
            set {
                this.gruppeNrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public CV Atc {
            get {
                return this.atcField;
            }
            set {
                this.atcField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool KreverRefusjonskode {
            get {
                return this.kreverRefusjonskodeField;
            }
            set {
                this.kreverRefusjonskodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string RefusjonsberettighetBruk {
            get {
                return this.refusjonsberettighetBrukField;
            }
            set {
                this.refusjonsberettighetBrukField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RefVilkar", DataType = "IDREF", Order = 5)]
        public string[] RefVilkar {
            get {
                return this.refVilkarField;
            }
            set {
                this.refVilkarField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Refusjonskode", Order = 6)]
        public ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmelRefusjonsgruppeRefusjonskode[] Refusjonskode {
            get {
                return this.refusjonskodeField;
            }
            set {
                this.refusjonskodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmelRefusjonsgruppeRefusjonskode {

        private CV refusjonskodeField;

        private string undertermField;

        private System.DateTime gyldigFraDatoField;

        private System.DateTime forskrivesTilDatoField;

        private bool forskrivesTilDatoFieldSpecified;

        private System.DateTime utleveresTilDatoField;

        private bool utleveresTilDatoFieldSpecified;

        private ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmelRefusjonsgruppeRefusjonskodeRefusjonsvilkar[] refusjonsvilkarField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CV Refusjonskode {
            get {
                return this.refusjonskodeField;
            }
            set {
                this.refusjonskodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Underterm {
            get {
                return this.undertermField;
            }
            set {
                this.undertermField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 2)]
        public System.DateTime GyldigFraDato {
            get {
                return this.gyldigFraDatoField;
            }
            set {
                this.gyldigFraDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 3)]
        public System.DateTime ForskrivesTilDato {
            get {
                return this.forskrivesTilDatoField;
            }
            set {
                this.forskrivesTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForskrivesTilDatoSpecified {
            get {
                return this.forskrivesTilDatoFieldSpecified;
            }
            set {
                this.forskrivesTilDatoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 4)]
        public System.DateTime UtleveresTilDato {
            get {
                return this.utleveresTilDatoField;
            }
            set {
                this.utleveresTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UtleveresTilDatoSpecified {
            get {
                return this.utleveresTilDatoFieldSpecified;
            }
            set {
                this.utleveresTilDatoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Refusjonsvilkar", Order = 5)]
        public ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmelRefusjonsgruppeRefusjonskodeRefusjonsvilkar[] Refusjonsvilkar {
            get {
                return this.refusjonsvilkarField;
            }
            set {
                this.refusjonsvilkarField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatRefusjonOppfRefusjonOppfRefusjonRefusjonshjemmelRefusjonsgruppeRefusjonskodeRefusjonsvilkar {

        private string refVilkarField;

        private System.DateTime fraDatoField;

        private System.DateTime tilDatoField;

        private bool tilDatoFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF", Order = 0)]
        public string RefVilkar {
            get {
                return this.refVilkarField;
            }
            set {
                this.refVilkarField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 1)]
        public System.DateTime FraDato {
            get {
                return this.fraDatoField;
            }
            set {
                this.fraDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 2)]
        public System.DateTime TilDato {
            get {
                return this.tilDatoField;
            }
            set {
                this.tilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TilDatoSpecified {
            get {
                return this.tilDatoFieldSpecified;
            }
            set {
                this.tilDatoFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatVilkarOppfVilkarOppfVilkar : typeEnkeltoppforingFest {

        private ArrayOfKatVilkarOppfVilkarOppfVilkarVilkar vilkarField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ArrayOfKatVilkarOppfVilkarOppfVilkarVilkar Vilkar {
            get {
                return this.vilkarField;
            }
            set {
                this.vilkarField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatVilkarOppfVilkarOppfVilkarVilkar {

        private string idField;

        private string vilkarNrField;

        private CV gruppeField;

        private CS gjelderForField;

        private string tekstField;

        private System.DateTime gyldigFraDatoField;

        private bool gyldigFraDatoFieldSpecified;

        private System.DateTime gyldigTilDatoField;

        private bool gyldigTilDatoFieldSpecified;

        private ArrayOfKatVilkarOppfVilkarOppfVilkarVilkarStrukturertVilkar[] strukturertVilkarField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "ID", Order = 0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string VilkarNr {
            get {
                return this.vilkarNrField;
            }
            set {
                this.vilkarNrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public CV Gruppe {
            get {
                return this.gruppeField;
            }
            set {
                this.gruppeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public CS GjelderFor {
            get {
                return this.gjelderForField;
            }
            set {
                this.gjelderForField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 5)]
        public System.DateTime GyldigFraDato {
            get {
                return this.gyldigFraDatoField;
            }
            set {
                this.gyldigFraDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigFraDatoSpecified {
            get {
                return this.gyldigFraDatoFieldSpecified;
            }
            set {
                this.gyldigFraDatoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 6)]
        public System.DateTime GyldigTilDato {
            get {
                return this.gyldigTilDatoField;
            }
            set {
                this.gyldigTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigTilDatoSpecified {
            get {
                return this.gyldigTilDatoFieldSpecified;
            }
            set {
                this.gyldigTilDatoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StrukturertVilkar", Order = 7)]
        public ArrayOfKatVilkarOppfVilkarOppfVilkarVilkarStrukturertVilkar[] StrukturertVilkar {
            get {
                return this.strukturertVilkarField;
            }
            set {
                this.strukturertVilkarField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatVilkarOppfVilkarOppfVilkarVilkarStrukturertVilkar {

        private CV typeField;

        private object[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CV Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VerdiKodet", typeof(CV), Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute("VerdiTekst", typeof(string), Order = 1)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlv : typeEnkeltoppforingFest {

        private ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlvVarselSlv varselSlvField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlvVarselSlv VarselSlv {
            get {
                return this.varselSlvField;
            }
            set {
                this.varselSlvField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlvVarselSlv {

        private CV typeField;

        private string overskriftField;

        private string varseltekstField;

        private CV[] visningsregelField;

        private CV[] kodetInfoField;

        private System.DateTime fraDatoField;

        private Lenke lenkeField;

        private ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlvVarselSlvReferanseelement[] referanseelementField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CV Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Overskrift {
            get {
                return this.overskriftField;
            }
            set {
                this.overskriftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string Varseltekst {
            get {
                return this.varseltekstField;
            }
            set {
                this.varseltekstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Visningsregel", Order = 3)]
        public CV[] Visningsregel {
            get {
                return this.visningsregelField;
            }
            set {
                this.visningsregelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("KodetInfo", Order = 4)]
        public CV[] KodetInfo {
            get {
                return this.kodetInfoField;
            }
            set {
                this.kodetInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 5)]
        public System.DateTime FraDato {
            get {
                return this.fraDatoField;
            }
            set {
                this.fraDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order = 6)]
        public Lenke Lenke {
            get {
                return this.lenkeField;
            }
            set {
                this.lenkeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Referanseelement", Order = 7)]
        public ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlvVarselSlvReferanseelement[] Referanseelement {
            get {
                return this.referanseelementField;
            }
            set {
                this.referanseelementField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class Lenke {

        private string beskrivelseField;

        private URL wwwField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public URL Www {
            get {
                return this.wwwField;
            }
            set {
                this.wwwField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlvVarselSlvReferanseelement {

        private CS klasseField;

        private string[] refElementField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CS Klasse {
            get {
                return this.klasseField;
            }
            set {
                this.klasseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RefElement", DataType = "IDREF", Order = 1)]
        public string[] RefElement {
            get {
                return this.refElementField;
            }
            set {
                this.refElementField = value;
            }
        }
    }
}

#pragma warning restore 1591
