/*
 * Strongly typed wrappers over the prescription element ('Forskrivning') and its administration
 * child, both in the 2013-10-08 forskrivning namespace. Each property reads or writes one child
 * element of the underlying XElement by qualified name. Text values are converted with built-in
 * XSD datatypes, and complex children are cast to their own typed classes. Each class has a static
 * constructor that fills a name-to-.NET-type dictionary once per type and shares it with all
 * instances through IXMetaData, next to the MsgHead V2006_05_24 type manager. Load, Parse, Save
 * and Clone hand off to FmTypedServices. RemoveEmptyElementsAndElementsNotUsedInM1 prunes a
 * prescription from the top down by calling the same method on whichever child wrappers are
 * present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using Xml.Schema.Linq;



namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
  using FM.Common.DataModel.Stds;

  /// <summary>
  /// Strongly-typed version of the xml schema 'Forskrivning' complex type
  /// </summary>
  public class Forskrivning : XTypedElement, IXMetaData
  {
    #region Constructor and Factory methods...

    /// <summary>
    /// ToXTypedElement converts a loosly typed XElement
    /// to an instance of XTypedElement class. This factory method
    /// facilitates a roundtrip of Parse->ToXTypedElement->CloneXTypedElement->Save
    /// </summary>
    /// <param name="xe">Loosly typed xml element</param>
    /// <returns>Strongly typed Forskrivning instance</returns>
    public static explicit operator Forskrivning(XElement xe)
    {
      // Wraps xe through the same MsgHead V2006_05_24 type manager instance that
      // IXMetaData.TypeManager returns, so parsing and metadata lookups resolve types the same
      // way.
      return FmTypedParsing.FmTypedServices.ToXTypedElement<Forskrivning>(xe, (ILinqToXsdTypeManager) global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    }

    /// <summary>
    /// Runs once, before the first use of the type. The dictionary must be created before
    /// BuildElementDictionary adds to it, or the first Add would throw on a null field. Any
    /// exception here, such as a duplicate key, leaves the type unusable with a
    /// TypeInitializationException.
    /// </summary>
    static Forskrivning()
    {
      localElementDictionary = new Dictionary<XName, Type>();
      BuildElementDictionary();
    }

    public Forskrivning()  {
    }

    #endregion

    #region Element properties...

    /// <summary>
    /// Gets or sets the element 'Bruksomrade' of type 'string' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public string Bruksomrade
    {
      get
      {
        // Finds the child by local name plus namespace, so an element with the right name in
        // another namespace is not matched. Its text is converted with the built-in xs:string
        // datatype.
        return FmTypedParsing.FmTypedServices.ParseValue<String>(base.GetElement(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set
      {
        // Writes through the same xs:string datatype used by the getter, so a value that is set
        // and then read comes back the same way.
        base.SetElement(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }

    /// <summary>
    /// Gets or sets the element 'DosVeiledEnkel' of type 'string' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public string DosVeiledEnkel
    {
      get
      {
        return FmTypedParsing.FmTypedServices.ParseValue<String>(base.GetElement(XName.Get("DosVeiledEnkel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set
      {
        base.SetElement(XName.Get("DosVeiledEnkel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }

    /// <summary>
    /// Gets or sets the element 'IngenKombinasjon' of type 'boolean' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public Nullable<bool> IngenKombinasjon
    {
      get
      {
        // Fetches the raw element first so that its absence can be told apart from a false value.
        XElement xe = base.GetElement(XName.Get("IngenKombinasjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
        // A missing element gives an empty Nullable (null), not false. A present element is parsed
        // as xs:boolean, so its text must be a valid XSD boolean lexical form.
        return (xe != null) ? new Nullable<bool>(FmTypedParsing.FmTypedServices.ParseValue<bool>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)) : new Nullable<bool>();
      }
      set
      {
        // Takes the Nullable as given and serializes it with the xs:boolean datatype, mirroring
        // the getter.
        base.SetElement(XName.Get("IngenKombinasjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
      }
    }

    /// <summary>
    /// Gets or sets the element 'Bruk' of type 'CS' (minOccurs = 1, maxOccurs = 1, nillable = False).
    /// </summary>
    public CS Bruk
    {
      get
      {
        // Turns the raw child element into the CS typed wrapper. Bruk is declared with minOccurs
        // 1, but the getter does not enforce that.
        return (CS) base.GetElement(XName.Get("Bruk", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("Bruk", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// Gets or sets the element 'Kortdose' of type 'CV' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public CV Kortdose
    {
      get
      {
        return (CV) base.GetElement(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// Gets or sets the element 'AdministreringForskrivning' of type 'AdministreringForskrivning' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public AdministreringForskrivning AdministreringForskrivning
    {
      get
      {
        return (AdministreringForskrivning) base.GetElement(XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// Gets or sets the element 'Dosering' of type 'Dosering' (minOccurs = 0, maxOccurs = unbounded, nillable = False).
    /// </summary>
    public IList<Dosering> Dosering
    {
      get
      {
        // Creates the list wrapper only on first access and caches it in DoseringField, so
        // repeated gets return the same list instance.
        if ((this.DoseringField == null))
        {
          // The list is bound to this element and the Dosering name, so adding or removing items
          // works on the Dosering children of the underlying XML.
          this.DoseringField = new XTypedList<global::FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering>(
              this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
        }
        return this.DoseringField;
      }
      set
      {
        // Null only clears the cached wrapper. This branch touches no XML, so the next get builds
        // a fresh list over whatever Dosering children are still present.
        if ((value == null))
        {
          this.DoseringField = null;
        }
        else
        {
          if ((this.DoseringField == null))
          {
            // Without a cached list, Initialize builds one bound to this element and seeds it from
            // the supplied items.
            this.DoseringField = XTypedList<global::FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering>.Initialize(
                this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
          }
          else
          {
            // With a cached list, SetList replaces its contents with the supplied items, and the
            // cached instance stays the one callers already hold.
            FmTypedParsing.FmTypedServices.SetList<global::FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering>(this.DoseringField, value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the element 'LegemiddelMerkevare' of type 'LegemiddelMerkevare' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public LegemiddelMerkevare LegemiddelMerkevare
    {
      get
      {
        return (LegemiddelMerkevare) base.GetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// Gets or sets the element 'Legemiddelpakning' of type 'Legemiddelpakning' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public Legemiddelpakning Legemiddelpakning
    {
      get
      {
        return (Legemiddelpakning) base.GetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// Gets or sets the element 'LegemiddelVirkestoff' of type 'LegemiddelVirkestoff' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public LegemiddelVirkestoff LegemiddelVirkestoff
    {
      get
      {
        return (LegemiddelVirkestoff) base.GetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// Gets or sets the element 'Legemiddelblanding' of type 'Legemiddelblanding' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public Legemiddelblanding Legemiddelblanding
    {
      get
      {
        return (Legemiddelblanding) base.GetElement(XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// Gets or sets the element 'Legemiddeldose' of type 'Legemiddeldose' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public Legemiddeldose Legemiddeldose
    {
      get
      {
        return (Legemiddeldose) base.GetElement(XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// IXMetaData.LocalElementsDictionary
    /// Provides mapping from xml element name to .Net type. If the type
    /// is polymorphic (as in substitution group) then the dictionary value
    /// contains all the appropriate .Net types. Otherwise (i.e. for most cases)
    /// the value holds just a single type.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
    {
      get
      {
        // Returns the static dictionary, so every instance exposes the same map filled by
        // BuildElementDictionary.
        return localElementDictionary;
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    XName IXMetaData.SchemaName
    {
      get
      {
        // Qualified name of the schema complex type this class represents, in the same namespace
        // as its child elements.
        return XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    SchemaOrigin IXMetaData.TypeOrigin
    {
      get
      {
        // Reports this type as coming from a schema fragment rather than a whole document root.
        return SchemaOrigin.Fragment;
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    ILinqToXsdTypeManager IXMetaData.TypeManager
    {
      get
      {
        return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
      }
    }
    #endregion

    #region Methods...
    /// <summary>
    /// Serializes the underlying untyped element, so any change made through the properties is
    /// included.
    /// </summary>
    public void Save(String xmlFile) {
      FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
    }

    public void Save(System.IO.TextWriter tw) {
      FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
    }

    public void Save(System.Xml.XmlWriter xmlWriter) {
      FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
    }
    #endregion

    #region Static methods...
    /// <summary>
    /// Generic load through FmTypedServices, typed as Forskrivning.
    /// </summary>
    public static Forskrivning Load(String xmlFile) {
      return FmTypedParsing.FmTypedServices.Load<Forskrivning>(xmlFile);
    }

    public static Forskrivning Load(System.IO.TextReader xmlFile) {
      return FmTypedParsing.FmTypedServices.Load<Forskrivning>(xmlFile);
    }

    /// <summary>
    /// Parses an XML string into a Forskrivning instance via FmTypedServices.
    /// </summary>
    public static Forskrivning Parse(String xml) {
      return FmTypedParsing.FmTypedServices.Parse<Forskrivning>(xml);
    }
    #endregion

    #region Overriden methods...
    /// <summary>
    /// Cloning goes through FmTypedServices so that the copy is again a typed Forskrivning wrapper.
    /// </summary>
    public override XTypedElement Clone() {
      return FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
    }
    #endregion

    #region Private methods and data members...
    /// <summary>
    /// Cache for the Dosering list wrapper. It is created lazily by the getter and reset or
    /// refilled by the setter.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private XTypedList<global::FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering> DoseringField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static Dictionary<XName, Type> localElementDictionary;

    /// <summary>
    /// Registers 12 child names with their .NET types: string for the two text elements, bool for
    /// IngenKombinasjon, CS and CV from the Stds namespace, and the classes of this namespace for
    /// the rest. Dictionary.Add throws on a repeated name.
    /// </summary>
    private static void BuildElementDictionary() {
      localElementDictionary.Add(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
      localElementDictionary.Add(XName.Get("DosVeiledEnkel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
      localElementDictionary.Add(XName.Get("IngenKombinasjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
      localElementDictionary.Add(XName.Get("Bruk", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
      localElementDictionary.Add(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
      localElementDictionary.Add(XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning));
      localElementDictionary.Add(XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering));
      localElementDictionary.Add(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare));
      localElementDictionary.Add(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning));
      localElementDictionary.Add(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff));
      localElementDictionary.Add(XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding));
      localElementDictionary.Add(XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose));
    }
    #endregion

    #region ContentModel...
    ContentModelEntity IXMetaData.GetContentModel()
    {
      // Returns the library's default entity instead of a named sequence, unlike
      // AdministreringForskrivning, which supplies an explicit child order.
      return ContentModelEntity.Default;
    }
    #endregion

    /// <summary>
    /// Processes nested parts first, then this element's own text and code values. Each optional
    /// child is tested for null before its own pruning method is called. Kortdose, IngenKombinasjon
    /// and the Dosering list are not touched here.
    /// </summary>
    public void RemoveEmptyElementsAndElementsNotUsedInM1()
    {
      if (this.AdministreringForskrivning != null)
        this.AdministreringForskrivning.RemoveEmptyElementsAndElementsNotUsedInM1();

      // Bruk is checked against the full Legemiddelbruk code set by GetStrippedFixedValue, and the
      // result is written back through the setter.
      Bruk = this.GetStrippedFixedValue(Bruk, CodingSystems.Legemiddelbruk.All);
      // Both free-text fields are passed through GetStrippedValue and reassigned, so whatever that
      // helper returns replaces the current element.
      Bruksomrade = this.GetStrippedValue(Bruksomrade);
      DosVeiledEnkel = this.GetStrippedValue(DosVeiledEnkel);

      if (this.LegemiddelMerkevare != null)
        this.LegemiddelMerkevare.RemoveEmptyElementsAndElementsNotUsedInM1();

      if (this.LegemiddelVirkestoff != null)
        this.LegemiddelVirkestoff.RemoveEmptyElementsAndElementsNotUsedInM1();

      if (this.Legemiddelblanding != null)
        this.Legemiddelblanding.RemoveEmptyElementsAndElementsNotUsedInM1();

      // Legemiddeldose is cleared on every call, whatever it contains, unlike the other product
      // variants, which are pruned rather than dropped.
      this.Legemiddeldose = null;

      if (this.Legemiddelpakning != null)
        this.Legemiddelpakning.RemoveEmptyElementsAndElementsNotUsedInM1();
    }
  }

  /// <summary>
  /// Strongly-typed version of the xml schema 'AdministreringForskrivning' complex type
  /// </summary>
  public class AdministreringForskrivning : XTypedElement, IXMetaData
  {
    #region Constructor and Factory methods...

    /// <summary>
    /// ToXTypedElement converts a loosly typed XElement
    /// to an instance of XTypedElement class. This factory method
    /// facilitates a roundtrip of Parse->ToXTypedElement->CloneXTypedElement->Save
    /// </summary>
    /// <param name="xe">Loosly typed xml element</param>
    /// <returns>Strongly typed AdministreringForskrivning instance</returns>
    public static explicit operator AdministreringForskrivning(XElement xe)
    {
      // Wraps xe using the MsgHead V2006_05_24 type manager, the same one reported through
      // IXMetaData.TypeManager.
      return FmTypedParsing.FmTypedServices.ToXTypedElement<AdministreringForskrivning>(xe, (ILinqToXsdTypeManager) global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
    }

    /// <summary>
    /// Besides the name-to-type map, builds a sequence content model once: AdmVed, AdmMate,
    /// AdmEtterSkjema, AdmSkjema. This order is what GetContentModel hands to the library for this
    /// type.
    /// </summary>
    static AdministreringForskrivning()
    {
      localElementDictionary = new Dictionary<XName, Type>();
      BuildElementDictionary();
      contentModel = new SequenceContentModelEntity(
        new NamedContentModelEntity(XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
        new NamedContentModelEntity(XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
        new NamedContentModelEntity(XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
        new NamedContentModelEntity(XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")));
    }

    public AdministreringForskrivning()  {
    }

    #endregion

    #region Element properties...

    /// <summary>
    /// Gets or sets the element 'AdmVed' of type 'CS' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public CS AdmVed
    {
      get
      {
        return (CS) base.GetElement(XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// Gets or sets the element 'AdmMate' of type 'CS' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public CS AdmMate
    {
      get
      {
        return (CS) base.GetElement(XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
      }
      set
      {
        base.SetElement(XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
      }
    }

    /// <summary>
    /// Gets or sets the element 'AdmEtterSkjema' of type 'boolean' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public Nullable<bool> AdmEtterSkjema
    {
      get
      {
        // The raw element is read first so that a missing AdmEtterSkjema can be reported as null
        // instead of false.
        XElement xe = base.GetElement(XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
        // A present element is parsed as xs:boolean, and an absent one yields an empty Nullable.
        return (xe != null) ? new Nullable<bool>(FmTypedParsing.FmTypedServices.ParseValue<bool>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)) : new Nullable<bool>();
      }
      set
      {
        base.SetElement(XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
      }
    }

    /// <summary>
    /// Gets or sets the element 'AdmSkjema' of type 'string' (minOccurs = 0, maxOccurs = 1, nillable = False).
    /// </summary>
    public string AdmSkjema
    {
      get
      {
        // Reads AdmSkjema and converts its text with the built-in xs:string datatype.
        return FmTypedParsing.FmTypedServices.ParseValue<String>(base.GetElement(XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set
      {
        base.SetElement(XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }

    /// <summary>
    /// IXMetaData.LocalElementsDictionary
    /// Provides mapping from xml element name to .Net type. If the type
    /// is polymorphic (as in substitution group) then the dictionary value
    /// contains all the appropriate .Net types. Otherwise (i.e. for most cases)
    /// the value holds just a single type.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
    {
      get
      {
        return localElementDictionary;
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    XName IXMetaData.SchemaName
    {
      get
      {
        // Schema type name used in the type's metadata.
        return XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    SchemaOrigin IXMetaData.TypeOrigin
    {
      get
      {
        return SchemaOrigin.Fragment;
      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    ILinqToXsdTypeManager IXMetaData.TypeManager
    {
      get
      {
        // Same type manager instance as the one used by the explicit conversion operator.
        return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
      }
    }
    #endregion

    #region Methods...
    /// <summary>
    /// Writes the untyped element, so values set through the typed properties are included.
    /// </summary>
    public void Save(String xmlFile) {
      FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
    }

    public void Save(System.IO.TextWriter tw) {
      FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
    }

    public void Save(System.Xml.XmlWriter xmlWriter) {
      FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
    }
    #endregion

    #region Static methods...
    public static AdministreringForskrivning Load(String xmlFile) {
      return FmTypedParsing.FmTypedServices.Load<AdministreringForskrivning>(xmlFile);
    }

    public static AdministreringForskrivning Load(System.IO.TextReader xmlFile) {
      return FmTypedParsing.FmTypedServices.Load<AdministreringForskrivning>(xmlFile);
    }

    public static AdministreringForskrivning Parse(String xml) {
      return FmTypedParsing.FmTypedServices.Parse<AdministreringForskrivning>(xml);
    }
    #endregion

    #region Overriden methods...
    /// <summary>
    /// Copies through FmTypedServices so that the result is again an AdministreringForskrivning
    /// wrapper.
    /// </summary>
    public override XTypedElement Clone() {
      return FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
    }
    #endregion

    #region Private methods and data members...
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static Dictionary<XName, Type> localElementDictionary;

    /// <summary>
    /// Sequence model built in the static constructor and returned unchanged by GetContentModel.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static ContentModelEntity contentModel;

    /// <summary>
    /// Four entries: AdmVed and AdmMate map to CS, AdmEtterSkjema to bool and AdmSkjema to string.
    /// Each name may be added only once.
    /// </summary>
    private static void BuildElementDictionary() {
      localElementDictionary.Add(XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
      localElementDictionary.Add(XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
      localElementDictionary.Add(XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
      localElementDictionary.Add(XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
    }
    #endregion

    #region ContentModel...
    ContentModelEntity IXMetaData.GetContentModel()
    {
      // Returns the shared static sequence. Each call gets the same object.
      return contentModel;
    }
    #endregion

    /// <summary>
    /// Called from Forskrivning's pruning method when an administration element is present. It
    /// strips the two codes and the text, and leaves AdmEtterSkjema as it is.
    /// </summary>
    public void RemoveEmptyElementsAndElementsNotUsedInM1()
    {
      AdmMate = this.GetStrippedValue(AdmMate);
      AdmSkjema = this.GetStrippedValue(AdmSkjema);
      // AdmVed goes through the same CS overload of GetStrippedValue as AdmMate.
      AdmVed = this.GetStrippedValue(AdmVed);
    }
  }
}
