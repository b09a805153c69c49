/*
 * Wraps the Transforms element of the XML Signature schema as a typed object around one
 * TransformsType instance, exposing its child list as Transform. Constructors, the XElement cast,
 * Load and Parse all set the content through SetInnerType. IXMetaData members either forward to
 * the content or return fixed values. The Untyped setter keeps wrapper and content on one element,
 * which Save writes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.XmlDsig.V2000_09;
using FM.Common.DataModel;

namespace FM.Common.DataModel.XmlDsig.V2000_09
{
	public class Transforms : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Backing content for Transform; only SetInnerType assigns it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TransformsType ContentField;
		
		public static explicit operator Transforms(XElement xe)
		{
			// XElement conversion goes through FmTypedServices and the MsgHead type manager.
			return FmTypedServices.ToXTypedElement<Transforms,TransformsType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public Transforms() : base()
		{
			// Fresh content so a wrapper made without arguments owns its own list source.
			SetInnerType(new TransformsType());
		}
		
		public Transforms(TransformsType content) : base()
		{
			SetInnerType(content);
		}
		
		public override XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			set
			{
				// Both wrapper and content are pointed at the same element.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public TransformsType Content
		{
			get
			{
				return ContentField;
			}
		}
		
		/// <summary>
		/// Getter returns the list held by the content; the setter passes a replacement list to the
		/// content.
		/// </summary>
		public IList<Transform> Transform
		{
			get
			{
				return ContentField.Transform;
			}
			set
			{
				ContentField.Transform = value;
			}
		}

		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Element map comes from the content type unchanged.
				return ((IXMetaData)Content).LocalElementsDictionary;				
			}
		}
		
		XTypedElement IXMetaData.Content
		{
			get
			{
				return Content;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// Schema name under the XML Signature namespace.
				return XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		public void Save(string xmlFile)
		{
			// Every Save overload writes the current Untyped element.
			FmTypedServices.Save(xmlFile, Untyped);
		}
		
		public void Save(TextWriter tw)
		{
			FmTypedServices.Save(tw, Untyped);
		}
		
		public void Save(XmlWriter xmlWriter)
		{
			FmTypedServices.Save(xmlWriter, Untyped);
		}
		
		public static Transforms Load(string xmlFile)
		{
			// Load and Parse build the wrapper and content types through the shared type manager.
			return FmTypedServices.Load<Transforms,TransformsType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static Transforms Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<Transforms,TransformsType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static Transforms Parse(string xml)
		{
			return FmTypedServices.Parse<Transforms,TransformsType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}

		public override XTypedElement Clone()
		{
			// Cloned content is rewrapped and passes through SetInnerType again.
			return new Transforms((TransformsType) Content.Clone());
		}
		
		private void SetInnerType(TransformsType ContentField)
		{
			// Stores the result of GetCloneIfRooted, cast to TransformsType.
			this.ContentField = (TransformsType)FmTypedServices.GetCloneIfRooted(ContentField);
			// SetName runs after assignment so it sees the stored content.
			FmTypedServices.SetName(this, this.ContentField);
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}
}
