/*
 * Wraps one EEA element from the m1 2013-10-08 namespace as a typed object whose seven child
 * elements are read and written through properties. The static constructor fills a shared
 * name-to-type dictionary and builds a sequence content model once per type. The IXMetaData
 * members hand both to the typed-XML runtime, together with the element's qualified name. Each
 * property getter looks up its child by qualified name on the underlying element and converts it,
 * and each setter writes back through SetElement. Load, Parse and the explicit XElement conversion
 * produce instances, and the Save overloads write them out.
 */
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using CS = FM.Common.DataModel.Stds.CS;
namespace FM.Common.DataModel.M1.V2013_10_08
{
    /// <summary>
    /// There are no comments for M1.V20131008.EEA in the schema.
    /// </summary>
    public class EEA : XTypedElement, IXMetaData
    {
        #region Schema metadata
    
        /// <summary>
        /// Maps each child element's qualified name to the CLR type its property exposes; it is
        /// shared by all instances and filled once by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        /// <summary>
        /// Sequence of the seven child names in declared order; it is assigned once in the static
        /// constructor and returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        /// <summary>
        /// Runs once before first use of the type. The dictionary's field initializer has already
        /// run by then, so BuildElementDictionary can Add into it. An exception here surfaces as
        /// TypeInitializationException and leaves the type unusable.
        /// </summary>
        static EEA()
        {
			BuildElementDictionary();
            // A child's position in this array is its position in the sequence. Adding a child
            // element means adding its name here, in BuildElementDictionary, and as a property.
            contentModel =	new SequenceContentModelEntity(
				new ContentModelEntity[] {
					new NamedContentModelEntity(XName.Get("EEADok", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
					new NamedContentModelEntity(XName.Get("EEACardId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
					new NamedContentModelEntity(XName.Get("EEAId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
					new NamedContentModelEntity(XName.Get("EEATrygdekontorNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
					new NamedContentModelEntity(XName.Get("EEATrygdekontorNr", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
					new NamedContentModelEntity(XName.Get("EEAGyldighetFra", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
					new NamedContentModelEntity(XName.Get("EEAGyldighet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
				}
			);
        }

    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary 
		{ 
			get	{ return localElementDictionary; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName 
        { 
        	// Qualified name this class reports as its identity through IXMetaData.
        	get { return XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"); } 
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            // Reports Element origin, which marks EEA as a global element rather than a fragment
            // type.
            get { return SchemaOrigin.Element; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager 
        { 
        	get {return LinqToXsdTypeManager.Instance; } 
        }
    
        #endregion

        public static explicit operator EEA (XElement xe)
		{
			// Wraps an existing XElement as EEA through FmTypedServices, using the shared type
			// manager.
			return FmTypedServices.ToXTypedElement<EEA> (xe, LinqToXsdTypeManager.Instance);
		}
		
        public CS EEADok
        {
            // The cast from XElement relies on the conversion declared on CS.
            get { return ((CS)(base.GetElement(XName.Get("EEADok", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));}
            set { base.SetElement(XName.Get("EEADok", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);}
        }
		
        public string EEACardId
        {
            // Reads the child's text through ParseValue with the xs:string datatype; the setter
            // passes the same datatype, so reading and writing use one set of rules.
            get { return FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("EEACardId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
            set { base.SetElement(XName.Get("EEACardId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
        }
		
	  	public string EEAId
        {
            get { return FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("EEAId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
            set { base.SetElement(XName.Get("EEAId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
        }
		
	  	public string EEATrygdekontorNavn
        {
            get { return FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("EEATrygdekontorNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
            set { base.SetElement(XName.Get("EEATrygdekontorNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
        }
		
	  	public string EEATrygdekontorNr
        {
            get { return FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("EEATrygdekontorNr", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
            set { base.SetElement(XName.Get("EEATrygdekontorNr", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
        }
		
	  	public DateTime? EEAGyldighetFra
        {
            get 
            {
            	// A missing child yields null without any parse attempt. A present child is parsed
            	// against the xs:date datatype and then wrapped in a nullable.
            	XElement el = base.GetElement(XName.Get("EEAGyldighetFra", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                return	(el == null)
                        ? null
                        : new DateTime?	(FmTypedServices.ParseValue<DateTime>(el, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype));
            }
            // Passes the nullable value and the xs:date datatype to SetElement, matching the type
            // the getter parses with.
            set   {base.SetElement(
                                XName.Get("EEAGyldighetFra", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"),
                                value, 
                                XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype
                            );
            }
        }
		
	  	public DateTime? EEAGyldighet
        {
            get 
            {
            	// Uses the same absent-means-null handling as EEAGyldighetFra, applied to the last
            	// date child in the sequence.
            	XElement el = base.GetElement(XName.Get("EEAGyldighet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                return	(el == null)
                        ? null
                        : new DateTime?	(FmTypedServices.ParseValue<DateTime>(el, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype));
            }
            set   {base.SetElement(
                                XName.Get("EEAGyldighet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"),
                                value, 
                                XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype
                            );
            }
        }
		

		public void Save(String xmlFile)
		{
			// Each Save overload hands the underlying untyped element to FmTypedServices with a
			// different destination: a file path, a TextWriter or an XmlWriter.
			FmTypedServices.Save(xmlFile, base.Untyped);
		}

		public void Save(System.IO.TextWriter tw)
		{
			FmTypedServices.Save(tw, base.Untyped);
		}

		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			FmTypedServices.Save(xmlWriter, base.Untyped);
		}
		
		public static EEA Load(string xmlFile)
		{
			// These static factories build a typed EEA through FmTypedServices from a file path, a
			// TextReader, or, via Parse, a string.
			return FmTypedServices.Load<EEA>(xmlFile);
		}

		public static EEA Load(System.IO.TextReader xmlFile)
		{
			return FmTypedServices.Load<EEA>(xmlFile);
		}
		
		public static EEA Parse(string xml)
		{
			return FmTypedServices.Parse<EEA>(xml);
		}

		public override XTypedElement Clone()
		{
			// The copy is requested from FmTypedServices typed as EEA, although it is returned as
			// XTypedElement.
			return FmTypedServices.CloneXTypedElement<EEA>(this);
		}
		
        private static void BuildElementDictionary()
        {
            // Each Add throws on a duplicate name, which inside the static constructor would stop
            // the type from initializing. The date children are registered as DateTime, while
            // their properties expose DateTime?.
            localElementDictionary.Add(XName.Get("EEADok", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(CS));
            localElementDictionary.Add(XName.Get("EEACardId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("EEAId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("EEATrygdekontorNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("EEATrygdekontorNr", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("EEAGyldighetFra", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("EEAGyldighet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(DateTime));
		}
    	
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Reassigns the code child and the four string children, each with what
            // GetStrippedValue returns for it, passing this element along. The two date children
            // are not touched.
            EEADok = XTypedElementExtensionMethods.GetStrippedValue(this, EEADok);
            EEACardId = XTypedElementExtensionMethods.GetStrippedValue(this, EEACardId);
            EEAId = XTypedElementExtensionMethods.GetStrippedValue(this, EEAId);
            EEATrygdekontorNavn = XTypedElementExtensionMethods.GetStrippedValue(this, EEATrygdekontorNavn);
            EEATrygdekontorNr = XTypedElementExtensionMethods.GetStrippedValue(this, EEATrygdekontorNr);
        }
    }
}
