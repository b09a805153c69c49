/*
 * Wraps the CanonicalizationMethod element of the XML Signature schema as a typed LINQ to XSD
 * object whose data is held in one CanonicalizationMethodType instance. The constructors, the
 * XElement cast and the static Load and Parse methods each produce a wrapper with that content
 * set. Algorithm, Any and the IXMetaData members forward to the content. The Save overloads write
 * the Untyped element, and the Untyped setter gives wrapper and content the same element.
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
	public class CanonicalizationMethod : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Typed content behind every forwarding property; it is assigned only in SetInnerType.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CanonicalizationMethodType ContentField;
		
		/// <summary>
		/// Conversion goes through FmTypedServices with the MsgHead type manager instance, the same
		/// one that IXMetaData.TypeManager reports.
		/// </summary>
		public static explicit operator CanonicalizationMethod(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<CanonicalizationMethod,CanonicalizationMethodType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public CanonicalizationMethod() : base()
		{
			// Gives a wrapper built without arguments its own new content object, so the
			// forwarding properties have something to read.
			SetInnerType(new CanonicalizationMethodType());
		}
		
		public CanonicalizationMethod(CanonicalizationMethodType content) : base()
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
				// Both assignments are needed so the wrapper and its content stay on one element;
				// setting only the base would leave the content reading an older tree.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public CanonicalizationMethodType Content
		{
			get
			{
				return ContentField;
			}
		}
		
		public IEnumerable<XElement> Any
		{
			get
			{
				return ContentField.Any;
			}
		}
		
		public Uri Algorithm
		{
			get
			{
				return ContentField.Algorithm;
			}
			set
			{
				ContentField.Algorithm = value;
			}
		}

		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// The element map comes entirely from the content type; the wrapper adds no
				// entries of its own.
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
				// Qualified name under the XML Signature namespace that this wrapper reports as
				// its schema element.
				return XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#");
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
			// Every Save overload serialises Untyped, so the output is the element that the
			// wrapper currently holds.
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
		
		public static CanonicalizationMethod Load(string xmlFile)
		{
			// Load and Parse build the wrapper and content types as a pair through the same type
			// manager used by the cast.
			return FmTypedServices.Load<CanonicalizationMethod,CanonicalizationMethodType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static CanonicalizationMethod Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<CanonicalizationMethod,CanonicalizationMethodType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static CanonicalizationMethod Parse(string xml)
		{
			return FmTypedServices.Parse<CanonicalizationMethod,CanonicalizationMethodType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}

		public override XTypedElement Clone()
		{
			// Only the content is cloned; the copy is wrapped through the public constructor and
			// so passes through SetInnerType again.
			return new CanonicalizationMethod((CanonicalizationMethodType) Content.Clone());
		}
		
		private void SetInnerType(CanonicalizationMethodType ContentField)
		{
			// The argument is not stored directly: GetCloneIfRooted returns the object to keep,
			// and that result is cast back to CanonicalizationMethodType.
			this.ContentField = (CanonicalizationMethodType)FmTypedServices.GetCloneIfRooted(ContentField);
			// SetName runs after the field is assigned, because it must receive the stored object
			// rather than the parameter, which may differ from it.
			FmTypedServices.SetName(this, this.ContentField);
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Returns ContentModelEntity.Default without consulting the content.
			return ContentModelEntity.Default;
		}
	}
}
