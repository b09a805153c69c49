/*
 * Wraps one LegemiddelForskrivningsInfo XML element from the eresept export namespace as typed
 * properties, and keeps no copy of the values: each getter finds a child element by qualified name
 * and converts its text with XTypedServices.ParseValue and a built-in XSD datatype, and each
 * setter writes back through SetElement under the same name. The nullable value-typed properties
 * return null when their child is missing, while the string, wrapper-typed and three nested
 * decimal and date properties pass the element straight on. A static constructor fills a
 * name-to-type dictionary and then a sequence content model, and the IXMetaData members hand both
 * to the library. The nested AkInformasjonLocalType repeats this pattern for its seven children.
 * Load, Parse, Save and Clone all go through XTypedServices.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using Xml.Schema.Linq;
using System.Xml;
using System.Xml.Schema;
using System.IO;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    /// <summary>
    /// Typed view over one LegemiddelForskrivningsInfo element. Every property reads from and
    /// writes to the underlying XML, so there is no separate state to keep in sync.
    /// </summary>
    public class LegemiddelForskrivningsInfo : XTypedElement, IXMetaData, IReseptData
    {
        /// <summary>
        /// Wraps an existing XElement through the type manager instead of copying it, so changes
        /// made through the typed properties show up in that element.
        /// </summary>
        public static explicit operator LegemiddelForskrivningsInfo(XElement xe) 
        {
            // Uses the shared type manager, so the element is wrapped as this class; the same
            // manager instance is returned by IXMetaData.TypeManager further down.
            return XTypedServices.ToXTypedElement<LegemiddelForskrivningsInfo>(xe, LinqToXsdTypeManager.Instance); 
        }
        
        // Available for use in extension methods
        public LegemiddelForskrivningsInfo() : base() { }
        
        /// <summary>
        /// Read without a null check, unlike the nullable properties; whatever ParseValue does with
        /// a missing element is what the caller gets.
        /// </summary>
        public string Id 
        { 
            // ParseValue receives the element itself, so the text passes through the built-in
            // xs:string datatype instead of being read from XElement.Value directly.
            get 
            {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
         
            set
            {
                // Writes under the same qualified name the getter reads. That name text is
                // repeated in the getter, the setter, BuildElementDictionary and the content
                // model, so a rename must touch all four places or written values will not be read
                // back.
                base.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        ///  Forskrivningsdato oppgis som årstall, måned, dag
        /// </summary>
        public System.Nullable<DateTime> Forskrivningsdato 
        { 
            // The null check lets an absent element read as null instead of reaching the date
            // parser.
            get 
            {
                // The XName carries the export namespace, so a child with the same local name in
                // another namespace, or in none, does not match and the property reads as null.
                XElement e = base.GetElement(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                // An absent element means "not given"; only a present element is parsed as
                // xs:date.
                if (e == null) return null;
                else return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
         
            // Written as xs:date, so only the date part goes into the XML; any time of day in the
            // value is not kept.
            set
            {
                // Passing the nullable value together with the xs:date datatype lets the library
                // format it as a date, so a value read back carries no time of day from the XML.
                base.SetElement(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>
        /// Coded value; the cast wraps the child element, so edits through the returned object
        /// change this document.
        /// </summary>
        public CS ForskrivningsType 
        { 
            get 
            {
                // The explicit conversion declared on CS turns the child XElement into its typed
                // wrapper; this getter makes no null check of its own before the cast.
                return (CS)base.GetElement(XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
         
            set
            {
                // The value is a typed element rather than a simple value, so SetElement is called
                // without a datatype, the same as for the other wrapper-typed children.
                base.SetElement(XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        /// Parsed and written as xs:date, the same as Forskrivningsdato.
        /// </summary>
        public System.Nullable<DateTime> Utloper 
        { 
            get 
            {
                // Same lookup as Forskrivningsdato. The two dates are separate elements, and this
                // class holds no rule tying one to the other.
                XElement e = base.GetElement(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
         
            set
            {
                // Written as xs:date, the same as Forskrivningsdato, so only the date part reaches
                // the XML.
                base.SetElement(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>
        /// Flags are nullable so a missing element stays distinct from false.
        /// </summary>
        public System.Nullable<bool> Vernepliktig 
        { 
            get 
            {
                // An element that is present but empty is not null, so it still goes to the
                // xs:boolean parser; only a missing element gives null.
                XElement e = base.GetElement(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
         
            set
            {
                // Written through the xs:boolean datatype, so the text follows the schema's
                // lexical form for booleans.
                base.SetElement(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Same nullable-flag pattern as Vernepliktig. Worked example: the text "1" or "true" reads
        /// as true, "0" or "false" reads as false, and no element at all reads as null.
        /// </summary>
        public System.Nullable<bool> SoktIndividRefusjon 
        { 
            get 
            {
                XElement e = base.GetElement(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
         
            set
            {
                // Changes only the SoktIndividRefusjon child; the other flags live in their own
                // elements.
                base.SetElement(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Another independent flag with its own element, so setting it changes only that child.
        /// </summary>
        public System.Nullable<bool> Frikort 
        { 
            get 
            {
                XElement e = base.GetElement(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                // Absent element gives null, present element is parsed as xs:boolean.
                if (e == null) return null;
                else return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Same pattern. A caller that wants null treated as false must do that itself, since the
        /// getter keeps the two apart.
        /// </summary>
        public System.Nullable<bool> Vergeinnsynsreservasjon 
        { 
            get 
            {
                XElement e = base.GetElement(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Same nullable-flag pattern, read and written as xs:boolean under its own element name.
        /// </summary>
        public System.Nullable<bool> TilEgenPraksis 
        { 
            get 
            {
                XElement e = base.GetElement(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Typed as a nullable bool, parsed as xs:boolean, and registered as bool in
        /// BuildElementDictionary.
        /// </summary>
        public System.Nullable<bool> RekvLegensNavn 
        { 
            get 
            {
                XElement e = base.GetElement(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Plain string read with no null check, like Id.
        /// </summary>
        public string RefNr 
        { 
            get 
            {
                // Same unchecked string read as Id; the value is converted text, so only the
                // setter changes the XML.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
         
            set
            {
                // Written as xs:string under the RefNr name, which must stay the same as the
                // getter's.
                base.SetElement(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public CV Spesialitet 
        { 
            get 
            {
                // CV wraps the child through its own explicit conversion, the same way
                // ForskrivningsType uses CS; the two coded fields use different wrapper types.
                return (CV)base.GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
         
            set
            {
                // Typed element value, so no datatype is passed.
                base.SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        public EkspAnm EkspAnm 
        { 
            get 
            {
                // The property and its type share the name EkspAnm, so inside this class the cast
                // refers to the type and the getter refers to the property.
                return (EkspAnm)base.GetElement(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
         
            set
            {
                // Stores the EkspAnm wrapper under the EkspAnm element name.
                base.SetElement(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        /// The only top-level date stored as xs:dateTime, so unlike the other dates it keeps the
        /// time of day; switching it to Date would drop that.
        /// </summary>
        public System.Nullable<DateTime> OppdatertFest 
        { 
            get 
            {
                // Read through xs:dateTime. Worked example: text with a time part such as
                // T08:15:00 keeps its hours and minutes in the returned value.
                XElement e = base.GetElement(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
         
            set
            {
                // Written as xs:dateTime, so the time of day is kept; how the DateTime's Kind or
                // offset is rendered is left to the library.
                base.SetElement(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Stored as xs:date; any time part is not written.
        /// </summary>
        public System.Nullable<DateTime> TidligsteUtlevering 
        { 
            get 
            {
                // Same absent-is-null check as the other dates.
                XElement e = base.GetElement(XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
         
            set
            {
                // Written as xs:date like Utloper, so the time of day is not written.
                base.SetElement(XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

        public System.Nullable<bool> UtskrevetSykehus 
        { 
            get 
            {
                // Same nullable-flag pattern as the other flags.
                XElement e = base.GetElement(XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        public System.Nullable<bool> LastResept 
        { 
            get 
            {
                // Same nullable-flag pattern; absent reads as null, not false.
                XElement e = base.GetElement(XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        public Indikasjon Indikasjon 
        { 
            get 
            {
                // Indikasjon is both the property name and the wrapper type, as with EkspAnm.
                return (Indikasjon)base.GetElement(XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
         
            set
            {
                base.SetElement(XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        public ReseptDokLegemiddel ReseptDokLegemiddel 
        { 
            get 
            {
                // The typed child comes from the explicit conversion declared on
                // ReseptDokLegemiddel.
                return (ReseptDokLegemiddel)base.GetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
         
            set
            {
                base.SetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        /// Points to the nested AkInformasjonLocalType, whose own sequence fixes the order of its
        /// children.
        /// </summary>
        public AkInformasjonLocalType AkInformasjon 
        { 
            get 
            {
                // Uses the explicit operator on the nested class, so the result exposes Inr and
                // the other six nested properties.
                return (AkInformasjonLocalType)base.GetElement(XName.Get("AkInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
         
            set
            {
                // Sets the AkInformasjon child from a nested-type instance, whose content model is
                // separate from this class's own.
                base.SetElement(XName.Get("AkInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }

        /// <summary>
        /// The free-text reason fields below are plain strings with no null check, like Id.
        /// </summary>
        public string ForholdsregelVedInntak 
        { 
            get 
            {
                // Unchecked string read through xs:string, like Id.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ForholdsregelVedInntak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("ForholdsregelVedInntak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string BegrunnelseReservasjonGeneriskBytte 
        { 
            get 
            {
                // Same unchecked string read as the other free-text fields.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("BegrunnelseReservasjonGeneriskBytte", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("BegrunnelseReservasjonGeneriskBytte", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string BegrunnelseCaveOverstyring 
        { 
            get 
            {
                // Same unchecked string read.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("BegrunnelseCaveOverstyring", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("BegrunnelseCaveOverstyring", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string ReasonForChange 
        { 
            get 
            {
                // Same unchecked string read, under the ReasonForChange name.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ReasonForChange", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("ReasonForChange", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Nullable flag: absent stays null rather than false.
        /// </summary>
        public System.Nullable<bool> ConfirmedIsNotFertile 
        { 
            get 
            {
                // Same absent-is-null flag check as the other nullable flags.
                XElement e = base.GetElement(XName.Get("ConfirmedIsNotFertile", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if (e == null) return null;
                else return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
         
            set
            {
                // Written as xs:boolean under its own element.
                base.SetElement(XName.Get("ConfirmedIsNotFertile", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        public string PreparationId 
        { 
            get 
            {
                // Unchecked string read through xs:string.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("PreparationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("PreparationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// The name is spelled this way to match the schema element; correcting the spelling here
        /// alone would read and write an element the schema does not have.
        /// </summary>
        public string FreeetextMedicationId 
        { 
            get 
            {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("FreeetextMedicationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
         
            // The setter uses the same spelling as the getter, BuildElementDictionary and the
            // content model, so all four agree.
            set
            {
                base.SetElement(XName.Get("FreeetextMedicationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string DeliveryMode 
        { 
            get 
            {
                // Typed as a plain string, so this class places no limit on the text written.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("DeliveryMode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
         
            set
            {
                base.SetElement(XName.Get("DeliveryMode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Serves the static map built in BuildElementDictionary; every instance shares the one
        /// dictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the static field itself, not a copy, so anything added to it is seen by
                // every instance.
                return LegemiddelForskrivningsInfo.localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                // The element's own qualified name, in the same namespace as its children.
                return XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }

        /// <summary>
        /// Element marks this as a top-level schema element, unlike the nested type, which reports
        /// LocalType.
        /// </summary>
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
                // The same manager the explicit conversion operator uses, so wrapping and metadata
                // lookups go through one instance.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the untyped XML behind this object, so the output is exactly the elements the
        /// setters have written, in content-model order.
        /// </summary>
        public void Save(string xmlFile) { 
            // Untyped is the XElement behind this wrapper; it is saved to the given file path.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes the same untyped element to a TextWriter the caller supplies.
        /// </summary>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// The XmlWriter overload lets the caller choose the writer's settings, such as indentation
        /// or encoding.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
                
        /// <summary>
        /// Loads a file and returns it as this type; the root is expected to be this element.
        /// </summary>
        public static LegemiddelForskrivningsInfo Load(string xmlFile) {
            // Generic Load with this class as its type argument, so the loaded root is wrapped as
            // LegemiddelForskrivningsInfo.
            return XTypedServices.Load<LegemiddelForskrivningsInfo>(xmlFile);
        }
        
        /// <summary>
        /// Same as the file overload, but reads from a TextReader the caller supplies.
        /// </summary>
        public static LegemiddelForskrivningsInfo Load(TextReader xmlFile) {
            return XTypedServices.Load<LegemiddelForskrivningsInfo>(xmlFile);
        }
        
        /// <summary>
        /// Parses an XML string into this type; use Load for files and readers.
        /// </summary>
        public static LegemiddelForskrivningsInfo Parse(string xml) {
            // Wraps the parsed root as this class through the generic Parse.
            return XTypedServices.Parse<LegemiddelForskrivningsInfo>(xml);
        }
        
        /// <summary>
        /// Returns an independent copy, so changes to the clone leave this document as it is.
        /// </summary>
        public override XTypedElement Clone() { 
            // Declared to return XTypedElement so it matches the base method; callers cast the
            // result back to LegemiddelForskrivningsInfo.
            return XTypedServices.CloneXTypedElement<LegemiddelForskrivningsInfo>(this);
        }

        /// <summary>
        /// Static, so it is built once per type in the static constructor and shared by every
        /// instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// The sequence model, set once in the static constructor after the dictionary is filled.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Maps each child element name to the CLR type its value is read as; Dictionary.Add throws
        /// on a duplicate name, so adding a field twice fails type initialization and makes the
        /// whole class unusable.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Simple string elements map to typeof(string), matching the properties that call
            // ParseValue<string>.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            // Both xs:date and xs:dateTime children map to System.DateTime; the choice between
            // them is made only in each property's datatype argument.
            localElementDictionary.Add(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            // Coded children map to their wrapper types: CS here, and CV for Spesialitet.
            localElementDictionary.Add(XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            // Flags are added as plain bool even though their properties are bool?; the
            // nullability exists only in the getters.
            localElementDictionary.Add(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(EkspAnm));
            // OppdatertFest maps to DateTime like the xs:date fields, so the dictionary does not
            // record that it is read as xs:dateTime.
            localElementDictionary.Add(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Indikasjon));
            localElementDictionary.Add(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ReseptDokLegemiddel));
            // The nested type is named through the outer class, matching the type of the
            // AkInformasjon property.
            localElementDictionary.Add(XName.Get("AkInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelForskrivningsInfo.AkInformasjonLocalType));
            localElementDictionary.Add(XName.Get("ForholdsregelVedInntak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("BegrunnelseReservasjonGeneriskBytte", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("BegrunnelseCaveOverstyring", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("ReasonForChange", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("ConfirmedIsNotFertile", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("PreparationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("FreeetextMedicationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            // Twenty-eight entries in all, one for each child property and in the same order as
            // the content model.
            localElementDictionary.Add(XName.Get("DeliveryMode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the shared static model; an instance has no model of its own.
            return LegemiddelForskrivningsInfo.contentModel;
        }
        
        /// <summary>
        /// The static constructor fills the dictionary before building the content model; both are
        /// read through IXMetaData, so they must exist before any instance is created, loaded or
        /// parsed.
        /// </summary>
        static LegemiddelForskrivningsInfo() {
            // A fresh dictionary. The static constructor runs once per type, so it is filled
            // exactly once.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            // Must follow the line above, since BuildElementDictionary adds to the field without
            // creating it; swapping the two would throw a NullReferenceException during type
            // initialization.
            BuildElementDictionary();
            // The content model is a sequence, so elements are written and validated in this exact
            // order; it must list the same names as BuildElementDictionary and match the schema's
            // order, or documents built through the setters come out in the wrong order.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("AkInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("ForholdsregelVedInntak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("BegrunnelseReservasjonGeneriskBytte", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("BegrunnelseCaveOverstyring", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("ReasonForChange", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("ConfirmedIsNotFertile", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("PreparationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("FreeetextMedicationId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("DeliveryMode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        /// <summary>
        /// Exposes Id as the reference for IReseptData; it has no setter, so the reference changes
        /// only when Id is set.
        /// </summary>
        public string RefIdExtension
        {
            // Evaluated on each read, so it reflects the current Id element; when Id is absent it
            // returns whatever the Id getter returns.
            get => Id; 
        }

        /// <summary>
        /// Typed wrapper for the anonymous type of the AkInformasjon element; TypeOrigin is
        /// LocalType because the type is declared inside the element rather than named in the
        /// schema.
        /// </summary>
        public class AkInformasjonLocalType : XTypedElement, IXMetaData
        {
            public static explicit operator AkInformasjonLocalType(XElement xe) 
            {
                // Wraps an XElement as the nested type through the same shared manager the outer
                // class uses.
                return XTypedServices.ToXTypedElement<LegemiddelForskrivningsInfo.AkInformasjonLocalType>(xe, LinqToXsdTypeManager.Instance); 
            }
            
            // Available for use in extension methods
            public AkInformasjonLocalType() : base() { }
            
            /// <summary>
            /// Nullable decimal: a missing element gives null rather than zero, so callers can tell
            /// "not given" from a value of 0.
            /// </summary>
            public System.Nullable<decimal> Inr 
            { 
                get 
                {
                    // Looked up in the same export namespace as the outer class's children.
                    XElement e = base.GetElement(XName.Get("Inr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if (e == null) return null;
                    else return XTypedServices.ParseValue<decimal>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
                }
             
                set
                {
                    // Written as xs:decimal. Worked example: 2.5 is stored as the text 2.5 and
                    // reads back as 2.5m.
                    base.SetElement(XName.Get("Inr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
                }
            }

            /// <summary>
            /// Nullable date in xs:date form; absent reads as null.
            /// </summary>
            public System.Nullable<DateTime> DatoInrKontroll 
            { 
                get 
                {
                    // Absent reads as null; a present element is parsed as xs:date.
                    XElement e = base.GetElement(XName.Get("DatoInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if (e == null) return null;
                    else return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                }
             
                set
                {
                    // Written as xs:date, so any time of day is not kept.
                    base.SetElement(XName.Get("DatoInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                }
            }

            /// <summary>
            /// Unlike Inr this is a plain decimal, with no null check before parsing, so reading it
            /// when the element is absent does not return null the way the nullable properties do.
            /// </summary>
            public decimal InrMinimum 
            { 
                get 
                {
                    return XTypedServices.ParseValue<decimal>(base.GetElement(XName.Get("InrMinimum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
                }
             
                set
                {
                    // The value cannot be null, so every call writes a decimal element. Worked
                    // example: setting 0 writes 0 rather than leaving the element out.
                    base.SetElement(XName.Get("InrMinimum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
                }
            }

            /// <summary>
            /// Plain decimal like InrMinimum; an absent element is not turned into null here.
            /// </summary>
            public decimal InrMaximum 
            { 
                get 
                {
                    // Read on its own, apart from InrMinimum; this class holds no rule tying the
                    // two values together.
                    return XTypedServices.ParseValue<decimal>(base.GetElement(XName.Get("InrMaximum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
                }
             
                set
                {
                    // Like InrMinimum, each set writes the element, since the type has no null.
                    base.SetElement(XName.Get("InrMaximum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
                }
            }

            public System.Nullable<DateTime> DatoNesteInrKontroll 
            { 
                get 
                {
                    // Same absent-is-null date check as DatoInrKontroll.
                    XElement e = base.GetElement(XName.Get("DatoNesteInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if (e == null) return null;
                    else return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                }
             
                set
                {
                    // Written as xs:date, the same as DatoInrKontroll.
                    base.SetElement(XName.Get("DatoNesteInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                }
            }

            public string Kommentar 
            { 
                get 
                {
                    // Unchecked string read through xs:string, like the outer class's text fields.
                    return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
             
                set
                {
                    base.SetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            /// <summary>
            /// Non-nullable date with no null check, unlike DatoInrKontroll and
            /// DatoNesteInrKontroll; the element is parsed directly whenever this is read.
            /// </summary>
            public DateTime DatoDosekontroll 
            { 
                get 
                {
                    return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("DatoDosekontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                }
             
                set
                {
                    // Written as xs:date; the non-nullable type means each set writes the element.
                    base.SetElement(XName.Get("DatoDosekontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
            {
                get
                {
                    // Returns the nested type's own static dictionary, not the outer class's.
                    return AkInformasjonLocalType.localElementDictionary;
                }
            }
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName IXMetaData.SchemaName
            {
                get
                {
                    // Reports AkInformasjon as its schema name, the same name the outer class uses
                    // for this child.
                    return XName.Get("AkInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get
                {
                    return SchemaOrigin.LocalType;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    // Same shared manager as the outer class.
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Copies the nested element so the clone can be changed on its own.
            /// </summary>
            public override XTypedElement Clone() { 
                // Returns XTypedElement, so callers cast back to the nested type.
                return XTypedServices.CloneXTypedElement<LegemiddelForskrivningsInfo.AkInformasjonLocalType>(this);
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            static Xml.Schema.Linq.ContentModelEntity contentModel;

            /// <summary>
            /// Keep these entries in step with the content model below and with the property types;
            /// a duplicate name throws during type initialization.
            /// </summary>
            private static void BuildElementDictionary()
            {
                // Inr and the two range bounds all map to decimal, whether their properties are
                // nullable or not.
                AkInformasjonLocalType.localElementDictionary.Add(XName.Get("Inr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(decimal));
                AkInformasjonLocalType.localElementDictionary.Add(XName.Get("DatoInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                AkInformasjonLocalType.localElementDictionary.Add(XName.Get("InrMinimum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(decimal));
                AkInformasjonLocalType.localElementDictionary.Add(XName.Get("InrMaximum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(decimal));
                AkInformasjonLocalType.localElementDictionary.Add(XName.Get("DatoNesteInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                AkInformasjonLocalType.localElementDictionary.Add(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                // All three date children map to System.DateTime; nullable and non-nullable date
                // properties are registered alike.
                AkInformasjonLocalType.localElementDictionary.Add(XName.Get("DatoDosekontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            }

            ContentModelEntity IXMetaData.GetContentModel()
            {
                // Returns the nested type's shared static sequence.
                return AkInformasjonLocalType.contentModel;
            }
            
            /// <summary>
            /// Same order rule as the outer class: the dictionary is filled first, then the
            /// sequence, which fixes the order Inr, DatoInrKontroll, InrMinimum, InrMaximum,
            /// DatoNesteInrKontroll, Kommentar, DatoDosekontroll.
            /// </summary>
            static AkInformasjonLocalType() {
                // Created before BuildElementDictionary runs, for the same reason as in the outer
                // class.
                AkInformasjonLocalType.localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                // Seven entries, matching the seven dictionary entries and the seven properties
                // above.
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Inr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("DatoInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("InrMinimum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("InrMaximum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("DatoNesteInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("DatoDosekontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
        }
    }
}
