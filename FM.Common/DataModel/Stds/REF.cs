/*
 * Wraps an element whose content is modeled by a nested URL object. REF keeps that URL in
 * ContentField and forwards V, the local element map and IXMetaData.Content to it. Both
 * constructors route through SetInnerType. The Untyped setter pushes a new XML element into both
 * wrappers, so they stay on the same node. Loading, parsing and saving delegate to FmTypedServices
 * with URL as the content type.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.Stds
{

	/// <summary>
	/// <para>Model of <c>textless</c> element with content model described by
	/// type <c>URL</c>.</para>
	/// </summary>
	/// <remarks>
	/// <para>Generated from less derived element: <c>{http://www.kith.no/xmlstds}REF</c>.</para>
	/// <para>Namespace-less element declaration matched:
	/// <c>&lt;element name="REF" type="URL" /&gt;</c> in a schema with no target namespace.</para>
	/// </remarks>
	public class REF : XTypedElement, IXMetaData
	{

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private URL ContentField;
		public static explicit operator REF(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<REF, URL>(xe, LinqToXsdTypeManager.Instance);
		}

		public REF()
		{
			this.SetInnerType(new URL());
		}

		/// <summary>Constructor which allows direct injection of content model item.
		/// Using this one will be typed: <c>{http://www.kith.no/xmlstds}URL</c>.</summary>
		public REF(URL content)
		{
			this.SetInnerType(content);
		}

		public override XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			set
			{
				base.Untyped = value;
				// The content is updated after the base, so REF and its URL read and write the
				// same XML element; without this line V would keep working on the previous node.
				this.ContentField.Untyped = value;
			}
		}

		public URL Content
		{
			get
			{
				return ContentField;
			}
		}

		public global::System.Uri V
		{
			get
			{
				return this.ContentField.V;
			}
			set
			{
				this.ContentField.V = value;
			}
		}

		global::System.Collections.Generic.Dictionary<XName, global::System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return ((IXMetaData)this.Content).LocalElementsDictionary;
			}
		}

		XTypedElement IXMetaData.Content
		{
			get
			{
				return this.Content;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("REF", "http://www.kith.no/xmlstds");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Element;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}

		public void Save(string xmlFile)
		{
			FmTypedServices.Save(xmlFile, this.Untyped);
		}

		public void Save(global::System.IO.TextWriter tw)
		{
			FmTypedServices.Save(tw, this.Untyped);
		}

		public void Save(XmlWriter xmlWriter)
		{
			FmTypedServices.Save(xmlWriter, this.Untyped);
		}

		public static REF Load(string xmlFile)
		{
			return FmTypedServices.Load<REF, URL>(xmlFile, LinqToXsdTypeManager.Instance);
		}

		public static REF Load(global::System.IO.TextReader xmlFile)
		{
			return FmTypedServices.Load<REF, URL>(xmlFile, LinqToXsdTypeManager.Instance);
		}

		public static REF Parse(string xml)
		{
			return FmTypedServices.Parse<REF, URL>(xml, LinqToXsdTypeManager.Instance);
		}

		public override XTypedElement Clone()
		{
			// The clone copies the content, not this wrapper, and wraps the copy in a new REF,
			// which runs SetInnerType again.
			return new REF((URL)this.Content.Clone());
		}

		private void SetInnerType(URL ContentField)
		{
			// This method is the one place ContentField is assigned: the incoming object passes
			// through GetCloneIfRooted first, and SetName is then called with this element and the
			// stored content.
			this.ContentField = (URL)FmTypedServices.GetCloneIfRooted(ContentField);
			FmTypedServices.SetName(this, this.ContentField);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}
}
