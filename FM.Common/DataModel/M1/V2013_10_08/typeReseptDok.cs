/*
 * Typed wrapper for a typeReseptDok fragment in the m1 2013-10-08 namespace, exposing four child
 * elements: a CS code, a nullable decimal, a string and a CV reference. Static setup builds the
 * name-to-type dictionary and a sequence content model once. IXMetaData exposes both, along with
 * the schema name and Fragment origin. Properties read children by qualified name and write
 * through SetElement. The class declares no Load, Parse or Save members, so instances here come
 * from the explicit XElement conversion or from Clone.
 */
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using CS = FM.Common.DataModel.Stds.CS;
using CV = FM.Common.DataModel.Stds.CV;
namespace FM.Common.DataModel.M1.V2013_10_08
{
    /// <summary>
    /// There are no comments for M1.V20131008.typeReseptDok in the schema.
    /// </summary>
    public class typeReseptDok : XTypedElement, IXMetaData
    {
        #region Schema metadata
    
        /// <summary>
        /// Name-to-type map for the four children, shared across all instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        /// <summary>
        /// The dictionary is filled before the content model is built, and both happen once per
        /// type. A duplicate name in BuildElementDictionary would stop the type from initializing.
        /// </summary>
        static typeReseptDok()
        {
			BuildElementDictionary();
            // The sequence order is Varegruppekode, Antall, Merknad, RefHjemmel. A new child needs
            // an entry here, an entry in the dictionary, and a property.
            contentModel =	new SequenceContentModelEntity(
				new ContentModelEntity[] {
					new NamedContentModelEntity(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
					new NamedContentModelEntity(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
					new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
					new NamedContentModelEntity(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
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
        	get { return XName.Get("typeReseptDok", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"); } 
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            // Reports Fragment rather than Element, unlike global element classes such as EEA.
            get { return SchemaOrigin.Fragment; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager 
        { 
        	get {return LinqToXsdTypeManager.Instance; } 
        }
    
        #endregion

        public static explicit operator typeReseptDok (XElement xe)
		{
			// Wraps an existing XElement through FmTypedServices with the shared type manager.
			return FmTypedServices.ToXTypedElement<typeReseptDok> (xe, LinqToXsdTypeManager.Instance);
		}
		
        public CS Varegruppekode
        {
            // The cast from XElement relies on the conversion declared on CS.
            get { return ((CS)(base.GetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));}
            set { base.SetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);}
        }
		
        public Decimal? Antall
        {
            get 
            {
            	// An absent Antall yields null without parsing. Present text is parsed against the
            	// xs:decimal datatype and then wrapped in a nullable.
            	XElement el = base.GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                return	(el == null)
                        ? null
                        : new Decimal?	(FmTypedServices.ParseValue<Decimal>(el, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype));
            }
            // Passes the nullable decimal together with the xs:decimal datatype, the same one the
            // getter parses with.
            set   {base.SetElement(
                                XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"),
                                value, 
                                XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype
                            );
            }
        }
		
	  	public string Merknad
        {
            // Reads and writes Merknad with the xs:string datatype on both sides.
            get { return FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
            set { base.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
        }
		
        public CV RefHjemmel
        {
            // The cast from XElement relies on the conversion declared on CV.
            get { return ((CV)(base.GetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));}
            set { base.SetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);}
        }
		
		public override XTypedElement Clone()
		{
			// The copy is requested from FmTypedServices typed as typeReseptDok.
			return FmTypedServices.CloneXTypedElement<typeReseptDok>(this);
		}
		
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(CS));
            // Antall is registered as Decimal, while its property exposes Decimal?.
            localElementDictionary.Add(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(Decimal));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(CV));
		}
    	
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the sequence built in the static constructor, shared by all instances.
            return contentModel;
        }
    }
}
