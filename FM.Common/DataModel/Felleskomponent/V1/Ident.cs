/*
 * Typed wrapper for an element holding a string Id and a CV TypeId, built on the same static
 * dictionary and content-model pattern as the other felleskomponent1 types. Besides the
 * parameterless constructor, a two-argument constructor sets both children. It pads the id with
 * leading zeros when the type's V equals CodingSystems.Identity.Hpr.V.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using System.Xml.Schema;
using CV = FM.Common.DataModel.Stds.CV;

namespace FM.Common.DataModel.Felleskomponent.V1
{
	public class Ident : XTypedElement, IXMetaData {
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator Ident(XElement xe) { 
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Ident>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Creates the dictionary before BuildElementDictionary fills it; Id followed by TypeId is
		/// the child order of the sequence.
		/// </summary>
		static Ident() {
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
								new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/felleskomponent1")),
								new NamedContentModelEntity(XName.Get("TypeId", "http://www.kith.no/xmlstds/felleskomponent1"))});
		}
		
		public Ident() {
		}
		
		/// <summary>
		/// Read as xs:string through FmTypedServices.ParseValue and written back with the same
		/// datatype.
		/// </summary>
		public string Id {
			get {
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/felleskomponent1")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			} 
			set {
				SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/felleskomponent1"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public CV TypeId {
			get {
				return (CV)GetElement(XName.Get("TypeId", "http://www.kith.no/xmlstds/felleskomponent1"));
			}
			set {
				SetElement(XName.Get("TypeId", "http://www.kith.no/xmlstds/felleskomponent1"), value);
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
			get  {
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get  {
				return XName.Get("Ident", "http://www.kith.no/xmlstds/felleskomponent1");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get  {
				return SchemaOrigin.CustomizedClassSourceCode;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get  {
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone() {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Ident>(this);
		}
		
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(string));
			localElementDictionary.Add(XName.Get("TypeId", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(CV));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}

		/// <summary>
		/// typeId may be null, because typeId?.V then yields null instead of throwing. Example: id
		/// "12345" with the Hpr type becomes "000012345". Ids of nine or more characters are left
		/// as they are, and a null id with that type throws from PadLeft.
		/// </summary>
		public Ident(string id, CV typeId)
		{
		    if (typeId?.V == CodingSystems.Identity.Hpr.V)
		    {
		        id = id.PadLeft(9, '0');
		    }

		    // FixHpr applies the same nine-character rule; PadLeft only adds characters to shorter
		    // strings, so an id already padded above passes through unchanged.
		    Id = FixHpr(id, typeId?.V);
            TypeId = typeId;
		}
	    /// <summary>
	    /// Returns id left-padded with '0' to a width of nine when typeIdV equals the Hpr code
	    /// value; otherwise it returns id itself.
	    /// </summary>
	    private static string FixHpr(string id, string typeIdV)
	    {
            if (typeIdV == CodingSystems.Identity.Hpr.V)
            {
                id = id.PadLeft(9, '0');
            }

		    return id;
        }
    }
}
