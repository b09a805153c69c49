/*
 * Substans is a typed wrapper over an XML element in the m30 2013-10-08 namespace. The element
 * holds a string child, an Atc child of type CV and a list of IDREF strings called RefVirkestoff.
 * The static constructor builds one element-name-to-type dictionary and one sequence content
 * model, which every instance shares. The IXMetaData members hand these, the schema name and the
 * type manager to the LinqToXsd library. Properties read and write child elements through
 * GetElement and SetElement. Conversions build an instance from an untyped XElement or from the
 * 2011-01-01 Substans type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Linq;
using Xml.Schema.Linq.CodeGen;
using Xml.Schema.Linq;
using Xml.Schema.Linq.Validation;
namespace FM.Common.DataModel.M30.V2013_10_08
{
    public class Substans : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Holds the cached list wrapper that the RefVirkestoff getter creates on first read; it is
        /// null before that and after null is assigned.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefVirkestoffField;

        /// <summary>
        /// Maps each child element name to its CLR type and is filled once for all instances by
        /// BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an untyped XElement using the same type manager that IXMetaData.TypeManager
        /// returns, so both paths resolve types alike.
        /// </summary>
        public static explicit operator Substans(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Substans>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Substans()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            // Must run after the dictionary is allocated on the line above, or Add would be called
            // on null.
            BuildElementDictionary();
            // The entries give the order the sequence expects: Substans, then Atc, then
            // RefVirkestoff.
            contentModel = new SequenceContentModelEntity(
            new ContentModelEntity[] 
            {
            new NamedContentModelEntity(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
            new NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
            new NamedContentModelEntity(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))}
            );
        }

        /// <summary>
        ///Initializes a new instance of the Substans class.
        /// </summary>
        public Substans()
            : base()
        {
        }

        /// <summary>
        /// Named Substans1 because C# forbids a member with the same name as its enclosing type; it
        /// still maps to the Substans child element.
        /// </summary>
        public string Substans1
        {
            get
            {
                // Reads the child's text as xs:string.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public FM.Common.DataModel.Stds.CV Atc
        {
            get
            {
                // Returns the child element cast to CV.
                return (FM.Common.DataModel.Stds.CV)this.GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
            }
            set
            {
                this.SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }

        public IList<string> RefVirkestoff
        {
            get
            {
                // Creates the wrapper once, bound to this element and typed as IDREF, so later
                // reads return the same list object.
                if ((this.RefVirkestoffField == null))
                {
                    this.RefVirkestoffField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.RefVirkestoffField;
            }
            set
            {
                if ((value == null))
                {
                    // Only the cached field is cleared here, so the next get builds a fresh
                    // wrapper.
                    this.RefVirkestoffField = null;
                }
                else
                {
                    if ((this.RefVirkestoffField == null))
                    {
                        // With no wrapper yet, Initialize builds one from the given values.
                        this.RefVirkestoffField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else
                    {
                        // An existing wrapper gets its contents replaced by the given values
                        // instead of being swapped for a new object.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.RefVirkestoffField, value);
                    }
                }
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD_Root;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Substans>(this);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each name may appear only once and this
        /// method may run only once, from the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        ///Constructor for converting the previous 
        ///element-type to the new one
        /// </summary>
        public Substans(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Substans substans)
        {
            // Copies each value from the deprecated type through the public setters.
            Substans1 = substans.Substans1;
            Atc = substans.Atc;
            // The field of this new instance is still null, so for a non-null value the setter
            // takes the Initialize branch.
            RefVirkestoff = substans.RefVirkestoff;
        }

        /// <summary>
        ///Converts the previous 
        ///element-type to the new one
        /// </summary>
        public static implicit operator Substans(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Substans substans)
		{
			// A null source maps to null, since the constructor would otherwise dereference it.
			if(substans == null) return null;
            return new Substans(substans);
		}
    }
}
