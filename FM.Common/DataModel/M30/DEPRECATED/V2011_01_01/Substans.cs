using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Diagnostics;
using System.Xml.Schema;
using System.Collections;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    using VALMEBEX = global::FM;
	/// <summary>
	/// This datatype defines how to represent the active substance and its optional ATC classification.
	/// It has two child elements: Substans and Atc. Element Substans represents the active
	/// substance which may be unstructured or structured using multiple references to component
	/// substances used in this medicinal product. Element Atc is optional, and represents the ATC
	/// code supple-mented with its official name, or the ATCVet code supplemented with its official
	/// name
	/// </summary>
	public class Substans : XTypedElement, IXMetaData
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XSimpleList<string> RefVirkestoffField;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;

		public static explicit operator Substans(XElement xe)
		{
			// The conversion is resolved through the M1 2010-05-01 type manager, so the element
			// must be registered there; the same manager is returned by IXMetaData.TypeManager and
			// used by XRootNamespace.Load.
			return XTypedServices.ToXTypedElement<Substans>(xe, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
		}

		static Substans()
		{
			localElementDictionary = new Dictionary<XName, System.Type>();
			// Must run after the dictionary is created and before any instance is used, because
			// IXMetaData.LocalElementsDictionary hands out this shared static instance.
			BuildElementDictionary();
			// The content model is a sequence in the order Substans, Atc, RefVirkestoff;
			// SetElement places new children by this order, so reordering it changes where
			// elements are written.
			contentModel = new SequenceContentModelEntity((ContentModelEntity) new NamedContentModelEntity(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), (ContentModelEntity) new NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), (ContentModelEntity) new NamedContentModelEntity(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")));
		}

		public Substans()
		{
		}

		/// <summary>
		/// Unstructured or structured representation of the active substance.
		/// Structured active substances groups the names of the individual active substances by use
		/// of element Virkestoff
		/// </summary>
		public string Substans1
		{
			get
			{
				return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), (object) value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		/// <summary>
		/// gets or sets the ATC element
		/// </summary>
		public VALMEBEX.Common.DataModel.Stds.CV Atc
		{
			get
			{
				return (VALMEBEX.Common.DataModel.Stds.CV) this.GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
			}
			set
			{
				this.SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), (XTypedElement) value);
			}
		}

		/// <summary>
		/// List of references to VirkestoffID for individual active substances in a medicinal product
		/// </summary>
		public IList<string> RefVirkestoff
		{
			get
			{
				// The list wrapper is created lazily on first read and then reused, so later reads
				// see the same live view over the RefVirkestoff child elements.
				if (this.RefVirkestoffField == null)
					this.RefVirkestoffField = new XSimpleList<string>((XTypedElement) this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
				return (IList<string>)this.RefVirkestoffField;
			}
			set
			{
				if (value == null)
				{
					// Assigning null only drops the cached wrapper; the existing RefVirkestoff
					// elements in the XML are not removed here, and the next read builds a fresh
					// wrapper over them.
					this.RefVirkestoffField = (XSimpleList<string>) null;
				}
				else
				{
					if (this.RefVirkestoffField == null)
					{
						// Items are typed as xs:IDREF, so each value is expected to match an ID
						// declared elsewhere in the same document.
						this.RefVirkestoffField = XSimpleList<string>.Initialize((XTypedElement) this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, (IEnumerable<string>) value, XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
					}
					else
					{
						// When a wrapper already exists its contents are replaced in place, so
						// callers holding the list from an earlier read see the new values.
						XTypedServices.SetList<string>((IList<string>) this.RefVirkestoffField, value);
					}
				}
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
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
				// The schema name equals the name of the child element read by Substans1, both
				// being Substans in the same namespace.
				return XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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
				return VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
			}
		}

		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<Substans>(this);
		}

		private static void BuildElementDictionary()
		{
			// Substans and RefVirkestoff both map to string; only Atc maps to a typed element, so
			// it is the only child that converts to a class.
			localElementDictionary.Add(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return Substans.contentModel;
		}
	}
}
