/*
 * Wraps the SignatureValue element of the XML Signature schema as a typed object over one
 * SignatureValueType instance. The binary value and Id are read and written through that content.
 * Instances come from the constructors, the XElement cast, Load or Parse, and each path sets the
 * content via SetInnerType. The Untyped setter keeps wrapper and content on one element, and the
 * Save overloads write it out.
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
	public class SignatureValue : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Holds the content that TypedValue and Id forward to; assigned only in SetInnerType.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private SignatureValueType ContentField;
		
		public static explicit operator SignatureValue(XElement xe)
		{
			// XElement conversion runs through FmTypedServices with the MsgHead type manager
			// instance.
			return FmTypedServices.ToXTypedElement<SignatureValue,SignatureValueType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public SignatureValue() : base()
		{
			// New empty content gives a wrapper made without arguments its own backing object.
			SetInnerType(new SignatureValueType());
		}
		
		public SignatureValue(SignatureValueType content) : base()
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
				// The same element goes to the base and to the content; assigning only one would
				// split them onto different trees.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public SignatureValueType Content
		{
			get
			{
				return ContentField;
			}
		}
		
		/// <summary>
		/// The wrapper itself makes no copy of the byte array in either direction; it hands the
		/// value to and from the content as is.
		/// </summary>
		public byte[] TypedValue
		{
			get
			{
				return ContentField.TypedValue;
			}
			set
			{
				ContentField.TypedValue = value;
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
				// Local element map is supplied by the content type.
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
				return XName.Get("SignatureValue", "http://www.w3.org/2000/09/xmldsig#");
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
			// Each Save overload writes the Untyped element as it stands.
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
		
		public static SignatureValue Load(string xmlFile)
		{
			// Load and Parse create the wrapper and content pair through the shared type manager.
			return FmTypedServices.Load<SignatureValue,SignatureValueType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static SignatureValue Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<SignatureValue,SignatureValueType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public static SignatureValue Parse(string xml)
		{
			return FmTypedServices.Parse<SignatureValue,SignatureValueType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}

		public override XTypedElement Clone()
		{
			// The cloned content is wrapped anew and passes through SetInnerType in the
			// constructor.
			return new SignatureValue((SignatureValueType) Content.Clone());
		}
		
		private void SetInnerType(SignatureValueType ContentField)
		{
			// Stores the result of GetCloneIfRooted, not necessarily the argument passed in.
			this.ContentField = (SignatureValueType)FmTypedServices.GetCloneIfRooted(ContentField);
			// Runs after the field is set so SetName works on the stored content.
			FmTypedServices.SetName(this, this.ContentField);
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Returns the default content model.
			return ContentModelEntity.Default;
		}
	}
}
