/*
 * Wraps an Utlevering element in the m96 2021-02-01 namespace as a typed LINQ to XSD object.
 * Parsing and conversion go through FmTypedServices, while writes still use the inherited
 * SetElement. Its six properties read and write the children Varenr, NavnFormStyrke, Pakningsstr,
 * AntallPakningerUtlevertTotalt, AntallPakningerUtlevertSiste and TidspunktSisteUtlevering.
 * Scalars are parsed through built-in XSD string, decimal and dateTime datatypes, and Pakningsstr
 * is cast to PQ. A static constructor fills the shared name-to-type dictionary, and a static
 * sequence content model keeps the same child order; both are exposed through explicit IXMetaData
 * members. One extra read-only property re-reads the timestamp text directly and keeps only its
 * clock time.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using Xml.Schema.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.FmTypedParsing;

namespace FM.Common.DataModel.M96.V2021_02_01 {
///<xsd:element name="Utlevering"/>
public class Utlevering : XTypedElement, IXMetaData {
    /// <summary>
    /// Shared across all instances and filled once by the static constructor with the six
    /// namespace-qualified child names and their CLR types.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary
     = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

    /// <summary>
    /// Converts an existing XElement through FmTypedServices rather than XTypedServices, using the
    /// MsgHead 2006-05-24 type manager.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public static explicit operator Utlevering(System.Xml.Linq.XElement xe) {
        return FmTypedServices.ToXTypedElement<Utlevering>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    }

    /// <summary>
    /// Runs once before first use so the dictionary is filled before any metadata lookup; running
    /// BuildElementDictionary again would throw on duplicate keys.
    /// </summary>
    static Utlevering() {
        BuildElementDictionary();
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public Utlevering() {
    }

    #region Common Schema Component Accessors
    /// <summary>
    /// Parses the Varenr child as an xs:string value through FmTypedServices; the setter writes it
    /// back with the same datatype.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string Varenr {
        get {
            return FmTypedServices.ParseValue<global::System.String>(GetElement(System.Xml.Linq.XName.Get("Varenr", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")), ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@String).Datatype));
        }
        set {
            SetElement(System.Xml.Linq.XName.Get("Varenr", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"),
                          (global::System.String)value,
                          ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@String).Datatype));
        }
    }
    /// <summary>
    /// Same string handling as Varenr, applied to the NavnFormStyrke child.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string NavnFormStyrke {
        get {
            return FmTypedServices.ParseValue<global::System.String>(GetElement(System.Xml.Linq.XName.Get("NavnFormStyrke", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")), ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@String).Datatype));
        }
        set {
            SetElement(System.Xml.Linq.XName.Get("NavnFormStyrke", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"),
                          (global::System.String)value,
                          ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@String).Datatype));
        }
    }
    /// <summary>
    /// Returns the Pakningsstr child cast to PQ, the type registered for it in
    /// BuildElementDictionary, and sets it without a datatype.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public FM.Common.DataModel.Stds.PQ Pakningsstr {
        get {
            return (FM.Common.DataModel.Stds.PQ)GetElement(System.Xml.Linq.XName.Get("Pakningsstr", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
        }
        set {
            SetElement(System.Xml.Linq.XName.Get("Pakningsstr", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"),
                          value);
        }
    }
    /// <summary>
    /// Parses the AntallPakningerUtlevertTotalt child through the xs:decimal datatype, so
    /// fractional package counts such as 1.5 are kept.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public global::System.Decimal AntallPakningerUtlevertTotalt {
        get {
            return FmTypedServices.ParseValue<global::System.Decimal>(GetElement(System.Xml.Linq.XName.Get("AntallPakningerUtlevertTotalt", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")), ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Decimal).Datatype));
        }
        set {
            SetElement(System.Xml.Linq.XName.Get("AntallPakningerUtlevertTotalt", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"),
                          (global::System.Decimal)value,
                          ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Decimal).Datatype));
        }
    }
    /// <summary>
    /// Same decimal handling as the total, applied to AntallPakningerUtlevertSiste.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public global::System.Decimal AntallPakningerUtlevertSiste {
        get {
            return FmTypedServices.ParseValue<global::System.Decimal>(GetElement(System.Xml.Linq.XName.Get("AntallPakningerUtlevertSiste", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")), ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Decimal).Datatype));
        }
        set {
            SetElement(System.Xml.Linq.XName.Get("AntallPakningerUtlevertSiste", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"),
                          (global::System.Decimal)value,
                          ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Decimal).Datatype));
        }
    }
    /// <summary>
    /// Parses TidspunktSisteUtlevering through the xs:dateTime datatype; DatoSisteUtlevering below
    /// reads the same element by a different route.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public global::System.DateTime TidspunktSisteUtlevering {
        get {
            return FmTypedServices.ParseValue<global::System.DateTime>(GetElement(System.Xml.Linq.XName.Get("TidspunktSisteUtlevering", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")), ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@DateTime).Datatype));
        }
        set {
            SetElement(System.Xml.Linq.XName.Get("TidspunktSisteUtlevering", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"),
                          (global::System.DateTime)value,
                          ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@DateTime).Datatype));
        }
    }

    #endregion

    /// <summary>
    /// Returns the static dictionary shared by every instance.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get { return localElementDictionary; }
    }

    /// <summary>
    /// Gives the qualified name Utlevering in the m96 2021-02-01 namespace as the schema name.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    XName IXMetaData.SchemaName {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get { return XName.Get("Utlevering", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"); }
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    SchemaOrigin IXMetaData.TypeOrigin {
        // Reported as Fragment: the type manager registers Utlevering as a global type, not an element.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get { return SchemaOrigin.Fragment; }
    }

    /// <summary>
    /// Returns the same type manager that the explicit cast operator passes to FmTypedServices.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    ILinqToXsdTypeManager IXMetaData.TypeManager {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
    }
    /// <summary>
    /// Copies this element through FmTypedServices and returns a new Utlevering.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public override XTypedElement Clone() {
        return FmTypedServices.CloneXTypedElement<Utlevering>(this);
    }

    #region ElementBuilder
    [global::System.Diagnostics.DebuggerNonUserCode()]
    static void BuildElementDictionary() {
        // These six names must match the contentModel entries and the property accessors, or
        // lookups for a child will miss its type.
        localElementDictionary.Add(System.Xml.Linq.XName.Get("Varenr", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(global::System.String));
        localElementDictionary.Add(System.Xml.Linq.XName.Get("NavnFormStyrke", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(global::System.String));
        localElementDictionary.Add(System.Xml.Linq.XName.Get("Pakningsstr", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"),typeof(FM.Common.DataModel.Stds.PQ));
        localElementDictionary.Add(System.Xml.Linq.XName.Get("AntallPakningerUtlevertTotalt", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(global::System.Decimal));
        localElementDictionary.Add(System.Xml.Linq.XName.Get("AntallPakningerUtlevertSiste", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(global::System.Decimal));
        localElementDictionary.Add(System.Xml.Linq.XName.Get("TidspunktSisteUtlevering", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(global::System.DateTime));
    }
    #endregion

    #region ContentModelBuilder
    /// <summary>
    /// Declares the six children as a single sequence, built once and shared by all instances.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    static Xml.Schema.Linq.ContentModelEntity contentModel
        = new SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
        new NamedContentModelEntity(XName.Get("Varenr", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
        new NamedContentModelEntity(XName.Get("NavnFormStyrke", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
        new NamedContentModelEntity(XName.Get("Pakningsstr", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
        new NamedContentModelEntity(XName.Get("AntallPakningerUtlevertTotalt", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
        new NamedContentModelEntity(XName.Get("AntallPakningerUtlevertSiste", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
        new NamedContentModelEntity(XName.Get("TidspunktSisteUtlevering", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
    });
    /// <summary>
    /// Returns the shared static sequence to the library.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
        return contentModel;
    }
    #endregion

    /// <summary>
    /// Read-only view of the TidspunktSisteUtlevering text that skips the xs:dateTime conversion.
    /// DateTimeOffset.Parse accepts any offset, and .DateTime drops it. For example,
    /// 2021-03-04T10:15:00+01:00 gives 2021-03-04 10:15:00 with Kind Unspecified, not a value
    /// converted to local time or UTC.
    /// </summary>
    public DateTime DatoSisteUtlevering
    {
        get
        {
                return System.DateTimeOffset.Parse(GetElement(System.Xml.Linq.XName.Get("TidspunktSisteUtlevering", @"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")).Value).DateTime;
        }
    }
}
}
