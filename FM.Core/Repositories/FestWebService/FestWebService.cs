using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace FM.Core.Repositories.FestWebService
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.slv.no/20131008/")]
    public partial class M30Response
    {
        private CS returkodeField;

        private FEST m30MessageField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CS Returkode
        {
            get
            {
                return this.returkodeField;
            }
            set
            {
                this.returkodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public FEST M30Message
        {
            get
            {
                return this.m30MessageField;
            }
            set
            {
                this.m30MessageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds")]
    public partial class CS
    {
        private string vField;

        private string dnField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public string V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DN
        {
            get
            {
                return this.dnField;
            }
            set
            {
                this.dnField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public partial class typeVare
    {
        private string nrField;

        private string navnField;

        private typeVareProduktInfoVare produktInfoVareField;

        private typeVareLeverandor leverandorField;

        private typeVarePrisVare[] prisVareField;

        private typeVareRefusjon refusjonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Nr
        {
            get
            {
                return this.nrField;
            }
            set
            {
                this.nrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Navn
        {
            get
            {
                return this.navnField;
            }
            set
            {
                this.navnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public typeVareProduktInfoVare ProduktInfoVare
        {
            get
            {
                return this.produktInfoVareField;
            }
            set
            {
                this.produktInfoVareField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public typeVareLeverandor Leverandor
        {
            get
            {
                return this.leverandorField;
            }
            set
            {
                this.leverandorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PrisVare", Order = 4)]
        public typeVarePrisVare[] PrisVare
        {
            get
            {
                return this.prisVareField;
            }
            set
            {
                this.prisVareField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public typeVareRefusjon Refusjon
        {
            get
            {
                return this.refusjonField;
            }
            set
            {
                this.refusjonField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public partial class typeVareProduktInfoVare
    {
        private string produktNrField;

        private string volumField;

        private CV enhetStorrelseField;

        private int antPerPakningField;

        private string[] refVilkarField;

        private bool tillattMerMaksprisField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string ProduktNr
        {
            get
            {
                return this.produktNrField;
            }
            set
            {
                this.produktNrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Volum
        {
            get
            {
                return this.volumField;
            }
            set
            {
                this.volumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public CV EnhetStorrelse
        {
            get
            {
                return this.enhetStorrelseField;
            }
            set
            {
                this.enhetStorrelseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public int AntPerPakning
        {
            get
            {
                return this.antPerPakningField;
            }
            set
            {
                this.antPerPakningField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RefVilkar", DataType = "IDREF", Order = 4)]
        public string[] RefVilkar
        {
            get
            {
                return this.refVilkarField;
            }
            set
            {
                this.refVilkarField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public bool TillattMerMakspris
        {
            get
            {
                return this.tillattMerMaksprisField;
            }
            set
            {
                this.tillattMerMaksprisField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds")]
    public partial class CV
    {
        private string vField;

        private string sField;

        private string dnField;

        private string otField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public string V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public string S
        {
            get
            {
                return this.sField;
            }
            set
            {
                this.sField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DN
        {
            get
            {
                return this.dnField;
            }
            set
            {
                this.dnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OT
        {
            get
            {
                return this.otField;
            }
            set
            {
                this.otField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public partial class typeVareLeverandor
    {
        private string navnField;

        private string adresseField;

        private string telefonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Navn
        {
            get
            {
                return this.navnField;
            }
            set
            {
                this.navnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Adresse
        {
            get
            {
                return this.adresseField;
            }
            set
            {
                this.adresseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }
    }
}
