#pragma warning disable 1591

namespace FM.Common.DataModel.M921.V2019_03_01
{
    using VALMEBEX = global::FM;
    using System;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.IO;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    ///Kommunikasjonsmelding for utveksling av rådata for periodiske registre. 
    /// </summary>
    public class M921 : XTypedElement, IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit conversion from XElement to M921. Enables support for XPath
        /// </summary>
        /// <param name="xe">XElement instance to convert to M921 instance</param>
        /// <returns>New instance of M921</returns>
        public static explicit operator M921(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<M921>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, and the content model is
        /// built after it.
        /// </summary>
        static M921()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // EndringerEtter comes before Komprimering. The sequence order here sets the expected
            // child element order.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("EndringerEtter", @"http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01")),
                        new NamedContentModelEntity(XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01"))});
        }

        public M921()
        {
        }
        
        /// <summary>
        ///Property EndringerEtter (System.DateTime). Gets or sets System.DateTime instance. 
        ///Sendes med for å kunne vurdere hvorvidt datafila inneholder alle endringer etter dette tidspunktet. Alle registrerte endringssett etter dette tidspunktet inkluderes i denne meldingen.
        /// </summary>
        public System.DateTime EndringerEtter
        {
            get
            {
                // Parsed through the xs:dateTime datatype, so the time zone or offset in the XML
                // text affects the DateTime that is returned.
                return FmTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("EndringerEtter", @"http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }

            set
            {
                // Written back in xs:dateTime form. Round-tripping a value depends on its
                // DateTimeKind.
                this.SetElement(XName.Get("EndringerEtter", @"http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        ///Property Komprimering (int). Gets or sets System.Int32 instance. 
        ///Angir hvor mange ganger man har behandlet M921 meldingene før meldingen ble signert. Både ved Direkteintegrerte Fagsystemer og Integrasjonstjenesten vil meldingene komprimeres maksimalt en gang for å få ned størrelsen på meldingene. Denne informasjonen sendes med for at e-helsemessageservice i påfølgende løsninger skal kunne vite om det har skjedd komprimering eller ikke, slik at den neste applikasjonen i å kjeden vet om den må dekomprimere dataene eller ikke.
        /// </summary>
        public int Komprimering
        {
            get
            {
                // Parsed as xs:int, which gives the 32-bit range of System.Int32.
                return FmTypedServices.ParseValue<int>(this.GetElement(XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }

            set
            {
                this.SetElement(XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The m921 namespace differs from the one M922 uses, so elements from one message
                // type do not match the other's names.
                return XName.Get("M921", @"http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves XTypedElement instance to File.
        /// </summary>
        /// <param name="xmlFile">Xml file path.</param>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves XTypedElement instance to TextWriter.
        /// </summary>
        /// <param name="tw">TextWriter to save content.</param>
        public void Save(TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves XTypedElement instance to XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to save content.</param>
        public void Save(XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads XTypedElement instance from File.
        /// </summary>
        /// <param name="xmlFile">Xml file path.</param>
        /// <returns>XTypedElement instance</returns>
        public static M921 Load(string xmlFile)
        {
            return FmTypedServices.Load<M921>(xmlFile);
        }
        
        /// <summary>
        /// Loads XTypedElement instance from TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader instance</param>
        /// <returns>XTypedElement instance</returns>
        public static M921 Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<M921>(xmlFile);
        }
        
        /// <summary>
        /// Parses XTypedElement instance from specified xml string.
        /// </summary>
        /// <param name="xml">Xml formatted string.</param>
        /// <returns>XTypedElement instance</returns>
        public static M921 Parse(string xml)
        {
            return FmTypedServices.Parse<M921>(xml);
        }
        
        /// <summary>
        /// Returns the base type, so the result has to be cast to M921.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<M921>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Each name can be added only once. A duplicate Add throws and stops the static
            // constructor.
            localElementDictionary.Add(XName.Get("EndringerEtter", @"http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01"), typeof(int));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
