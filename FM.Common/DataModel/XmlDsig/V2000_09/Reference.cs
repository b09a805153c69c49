/*
 * Wraps the Reference element of the XML Signature schema as a typed object backed by one
 * ReferenceType instance. Transforms, DigestMethod, DigestValue, Id, URI and Type read and write
 * straight through that content. Instances come from the constructors, the XElement cast, Load or
 * Parse, and each of these sets the content through SetInnerType. The Save overloads serialise the
 * element held in Untyped, which the setter shares with the content.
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
	public class Reference : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Every property reads and writes through this field, so it must be set before any of them
		/// is used.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ReferenceType ContentField;
		
		public static explicit operator Reference(XElement xe)
		{
			// Cast from XElement goes through FmTypedServices and the MsgHead type manager
			// instance.
			return FmTypedServices.ToXTypedElement<Reference,ReferenceType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public Reference() : base()
		{
			// A new empty ReferenceType is created here, so each wrapper made without arguments
			// owns separate content.
			SetInnerType(new ReferenceType());
		}
		
		public Reference(ReferenceType content) : base()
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
				// The same element is assigned to wrapper and content, keeping both views on one
				// tree.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public ReferenceType Content
		{
			get
			{
				return ContentField;
			}
		}
		
		/// <summary>
		/// Transforms, DigestMethod and DigestValue pass typed child wrappers in and out; their
		/// setters replace the child through the content object.
		/// </summary>
		public Transforms Transforms
		{
			get
			{
				return ContentField.Transforms;
			}
			set
			{
				ContentField.Transforms = value;
			}
		}
		
		public DigestMethod DigestMethod
		{
			get
			{
				return ContentField.DigestMethod;
			}
			set
			{
				ContentField.DigestMethod = value;
			}
		}
		
		public DigestValue DigestValue
		{
			get
			{
				return ContentField.DigestValue;
			}
			set
			{
				ContentField.DigestValue = value;
			}
		}
		
		public string Id
		{
			get
			{
				return ContentField.Id;
			}
			set
			{
				ContentField.Id = value;
			}
		}
		
		/// <summary>
		/// URI and Type are handled as Uri values, not strings, in both directions.
		/// </summary>
		public Uri URI
		{
			get
			{
				return ContentField.URI;
			}
			set
			{
				ContentField.URI = value;
			}
		}
		
		/// <summary>
		/// Inside this class the bare name Type means this Uri property, which is why the
		/// dictionary below spells out System.Type.
		/// </summary>
		public Uri Type
		{
			get
			{
				return ContentField.Type;
			}
			set
			{
				ContentField.Type = value;
			}
		}

		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// The element map is taken from the content type as is.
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
				// Schema name under the XML Signature namespace for this element.
				return XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#");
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
			// Each Save overload writes the current Untyped element.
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
		
		public static Reference Load(string xmlFile)
		{
			// Both Load overloads and Parse build the wrapper and content types together through
			// the shared type manager.
			return FmTypedServices.Load<Reference,ReferenceType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static Reference Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<Reference,ReferenceType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static Reference Parse(string xml)
		{
			return FmTypedServices.Parse<Reference,ReferenceType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}

		public override XTypedElement Clone()
		{
			// The cloned content is wrapped through the constructor, so it goes through
			// SetInnerType like any other argument.
			return new Reference((ReferenceType) Content.Clone());
		}
		
		private void SetInnerType(ReferenceType ContentField)
		{
			// Keeps whatever GetCloneIfRooted returns for the argument rather than the argument
			// itself.
			this.ContentField = (ReferenceType)FmTypedServices.GetCloneIfRooted(ContentField);
			// Must follow the assignment above, since SetName is given the stored content, not the
			// parameter.
			FmTypedServices.SetName(this, this.ContentField);
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			// The default content model is returned for this element.
			return ContentModelEntity.Default;
		}
	}
}
