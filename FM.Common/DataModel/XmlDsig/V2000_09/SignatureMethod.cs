/*
 * Wraps the SignatureMethod element of the XML Signature schema as a typed object built around one
 * SignatureMethodType instance. HMACOutputLength, Algorithm and Any forward to that content, and
 * so does every IXMetaData member except SchemaName, TypeOrigin, TypeManager and GetContentModel,
 * which return fixed values. All construction paths set the content through SetInnerType. The
 * Untyped setter hands one element to both wrapper and content, and Save writes that element.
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
	public class SignatureMethod : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Backing content for all forwarding properties; only SetInnerType writes it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private SignatureMethodType ContentField;
		
		public static explicit operator SignatureMethod(XElement xe)
		{
			// Conversion from XElement is delegated to FmTypedServices with the MsgHead type
			// manager.
			return FmTypedServices.ToXTypedElement<SignatureMethod,SignatureMethodType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public SignatureMethod() : base()
		{
			// The parameterless form supplies a fresh SignatureMethodType, so the content field is
			// set from the start.
			SetInnerType(new SignatureMethodType());
		}
		
		public SignatureMethod(SignatureMethodType content) : base()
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
				// Wrapper and content receive the same element, so both read and write one tree.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public SignatureMethodType Content
		{
			get
			{
				return ContentField;
			}
		}
		
		/// <summary>
		/// Nullable decimal: the getter may yield null and null may be assigned; the wrapper passes
		/// the value through unchanged.
		/// </summary>
		public decimal? HMACOutputLength
		{
			get
			{
				return ContentField.HMACOutputLength;
			}
			set
			{
				ContentField.HMACOutputLength = value;
			}
		}
		
		/// <summary>
		/// Any has no setter here; the sequence is read from the content.
		/// </summary>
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
				// The element map is the content type's map, unchanged.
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
				// Element name under the XML Signature namespace reported by this wrapper.
				return XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#");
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
			// All Save overloads serialise the current Untyped element.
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
		
		public static SignatureMethod Load(string xmlFile)
		{
			// Load and Parse build this wrapper and its content type through the shared type
			// manager.
			return FmTypedServices.Load<SignatureMethod,SignatureMethodType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static SignatureMethod Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<SignatureMethod,SignatureMethodType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static SignatureMethod Parse(string xml)
		{
			return FmTypedServices.Parse<SignatureMethod,SignatureMethodType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}

		public override XTypedElement Clone()
		{
			// Clones only the content and rewraps it; the constructor sends the copy through
			// SetInnerType.
			return new SignatureMethod((SignatureMethodType) Content.Clone());
		}
		
		private void SetInnerType(SignatureMethodType ContentField)
		{
			// The stored content is whatever GetCloneIfRooted returns for the argument, cast back
			// to SignatureMethodType.
			this.ContentField = (SignatureMethodType)FmTypedServices.GetCloneIfRooted(ContentField);
			// Called after assignment so SetName sees the object actually kept in the field.
			FmTypedServices.SetName(this, this.ContentField);
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Content model is always the default for this element.
			return ContentModelEntity.Default;
		}
	}
}
