/*
 * Wraps the SignedInfo element of the XML Signature schema as a typed object backed by one
 * SignedInfoType instance. It links the other wrappers in this set: CanonicalizationMethod and
 * SignatureMethod are single children, and Reference is a list of Reference wrappers, all read and
 * written through the content. Construction, casting, loading and parsing each set the content via
 * SetInnerType. Save writes the Untyped element, which the setter shares between wrapper and
 * content.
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
	public class SignedInfo : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Content object behind every property; only SetInnerType assigns it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private SignedInfoType ContentField;
		
		public static explicit operator SignedInfo(XElement xe)
		{
			// Cast from XElement uses FmTypedServices and the MsgHead type manager.
			return FmTypedServices.ToXTypedElement<SignedInfo,SignedInfoType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public SignedInfo() : base()
		{
			// A new SignedInfoType is created so the wrapper starts with content of its own.
			SetInnerType(new SignedInfoType());
		}
		
		public SignedInfo(SignedInfoType content) : base()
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
				// Wrapper and content must get the same element so that both work on one tree.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public SignedInfoType Content
		{
			get
			{
				return ContentField;
			}
		}
		
		/// <summary>
		/// The child wrapper is passed to and from the content; assigning replaces the child held
		/// by the content.
		/// </summary>
		public CanonicalizationMethod CanonicalizationMethod
		{
			get
			{
				return ContentField.CanonicalizationMethod;
			}
			set
			{
				ContentField.CanonicalizationMethod = value;
			}
		}
		
		public SignatureMethod SignatureMethod
		{
			get
			{
				return ContentField.SignatureMethod;
			}
			set
			{
				ContentField.SignatureMethod = value;
			}
		}
		
		/// <summary>
		/// Getter returns the content's list; the setter hands a whole new list to the content
		/// rather than editing the current one.
		/// </summary>
		public IList<Reference> Reference
		{
			get
			{
				return ContentField.Reference;
			}
			set
			{
				ContentField.Reference = value;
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

		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// The element map is taken from the content type.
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
				// Qualified element name under the XML Signature namespace.
				return XName.Get("SignedInfo", "http://www.w3.org/2000/09/xmldsig#");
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
			// Save overloads all serialise the current Untyped element.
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
		
		public static SignedInfo Load(string xmlFile)
		{
			// Load and Parse build the wrapper and content types through the shared type manager.
			return FmTypedServices.Load<SignedInfo,SignedInfoType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static SignedInfo Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<SignedInfo,SignedInfoType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static SignedInfo Parse(string xml)
		{
			return FmTypedServices.Parse<SignedInfo,SignedInfoType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}

		public override XTypedElement Clone()
		{
			// Only the content is cloned; the copy re-enters through the constructor and
			// SetInnerType.
			return new SignedInfo((SignedInfoType) Content.Clone());
		}
		
		private void SetInnerType(SignedInfoType ContentField)
		{
			// Keeps whatever GetCloneIfRooted returns for the argument, cast to SignedInfoType.
			this.ContentField = (SignedInfoType)FmTypedServices.GetCloneIfRooted(ContentField);
			// Follows the assignment so SetName gets the stored object.
			FmTypedServices.SetName(this, this.ContentField);
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Default content model for this element.
			return ContentModelEntity.Default;
		}
	}
}
