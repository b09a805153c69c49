/*
 * Typed wrapper for a telecom entry with a CS TypeTelecom child and a URL TeleAddress child,
 * registered through the usual static dictionary, content model and IXMetaData members. IsValid
 * combines two checks: the address must give non-blank text, and the type's V must appear in
 * CodingSystems.TeleCom.All.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using System.Xml.Schema;
using CS = FM.Common.DataModel.Stds.CS;
using URL = FM.Common.DataModel.Stds.URL;

namespace FM.Common.DataModel.Felleskomponent.V1
{
	public class TeleCom : XTypedElement, IXMetaData {
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator TeleCom(XElement xe) { 
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<TeleCom>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// The dictionary is created before BuildElementDictionary adds to it; TypeTelecom comes
		/// before TeleAddress in the sequence.
		/// </summary>
		static TeleCom() {
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
								new NamedContentModelEntity(XName.Get("TypeTelecom", "http://www.kith.no/xmlstds/felleskomponent1")),
								new NamedContentModelEntity(XName.Get("TeleAddress", "http://www.kith.no/xmlstds/felleskomponent1"))});
		}
		
		public TeleCom() {
		}
		
		public CS TypeTelecom {
			get {
				return (CS)GetElement(XName.Get("TypeTelecom", "http://www.kith.no/xmlstds/felleskomponent1"));
			}
			set {
				SetElement(XName.Get("TypeTelecom", "http://www.kith.no/xmlstds/felleskomponent1"), value);
			}
		}
		
		/// <summary>
		/// The getter casts whatever GetElement returns for TeleAddress to URL; the setter stores
		/// the given URL under that name.
		/// </summary>
		public URL TeleAddress {
			get {
				return (URL)GetElement(XName.Get("TeleAddress", "http://www.kith.no/xmlstds/felleskomponent1"));
			}
			set {
				SetElement(XName.Get("TeleAddress", "http://www.kith.no/xmlstds/felleskomponent1"), value);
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
				return XName.Get("TeleCom", "http://www.kith.no/xmlstds/felleskomponent1");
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
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<TeleCom>(this);
		}
		
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("TypeTelecom", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(CS));
			localElementDictionary.Add(XName.Get("TeleAddress", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(URL));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}

		/// <summary>
		/// Returns true only when both checks pass; a missing TeleAddress child or an unknown type
		/// code makes the result false.
		/// </summary>
		public bool IsValid()
		{
			bool a;
			// Any exception raised while reading TeleAddress or turning its V into text is caught,
			// and the address check becomes false instead of propagating the error.
			try
			{
				// The checks run left to right, so V.ToString() is reached only when both
				// TeleAddress and its V exist; text of only whitespace counts as empty.
				a = TeleAddress != null && TeleAddress.V != null && !string.IsNullOrWhiteSpace(TeleAddress.V.ToString());
			}
			catch (Exception)
			{
				a = false;
			}

			// The && short-circuits, so the code list is scanned only when the address check
			// passed; each call of the lambda reads TypeTelecom again from the element.
			return a && TypeTelecom != null && CodingSystems.TeleCom.All.Any(t => t.V == TypeTelecom.V);
		}
	}
}
