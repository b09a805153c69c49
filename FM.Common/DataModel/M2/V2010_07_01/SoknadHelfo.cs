/*
 * Wraps a SoknadHelfo XML element in the eresept m2 namespace as a LINQ to XSD typed object with
 * nineteen children, each looked up by qualified name on every property access. Scalar children go
 * through ParseValue and SetElement with a built-in XSD datatype. Coded children are converted to
 * CS or CV wrappers. Bidiagnose and Vedlegg are repeating children exposed as cached list wrappers
 * bound to this element. The static constructor fills the name-to-type dictionary, a field
 * initializer builds the sequence content model, and the IXMetaData members hand both to the
 * library, while Save, Load, Parse and Clone pass the element to XTypedServices.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using Xml.Schema.Linq;
using Xml.Schema.Linq.CodeGen;


namespace FM.Common.DataModel.M2.V2010_07_01 {
	#region SoknadHelfo
	public class SoknadHelfo : XTypedElement, IXMetaData, IMessage 
	{
		#region Public Constructors
		/// <summary>
		/// Initializes a new instance of SoknadHelfo class from an existing XElement.
		/// </summary>
		/// <param name="xe">XElement from which to create the new instance.</param>
		/// <remarks>No copy is made of the xml element, the new object will wrap the xml element.</remarks>
		public static explicit operator SoknadHelfo(XElement xe) { return XTypedServices.ToXTypedElement<SoknadHelfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);} 
		
		/// <summary>
		/// Static field initializers run before this body, so localElementDictionary already exists
		/// and contentModel is already built when BuildElementDictionary runs.
		/// </summary>
		static SoknadHelfo()
		{
			BuildElementDictionary();
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Initialize a new instance of the SoknadHelfo class.
		/// </summary>
		public SoknadHelfo() {}
		#endregion
		
		#region Interface Properties
		/// <summary>
		/// Gets or sets the value of the KroniskSykdom element.
		/// </summary>
		public FM.Common.DataModel.Stds.CS KroniskSykdom 
		{
			get 
			{
				// The child is looked up again on every read, so the result follows changes made
				// to the underlying element by other means. The found child, or its absence, goes
				// through the CS explicit conversion.
				XElement e = GetElement(XName.Get(@"KroniskSykdom", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (FM.Common.DataModel.Stds.CS)e;
			}
			// All child names use the 2013-05-30 m2 namespace although the C# namespace says
			// V2010_07_01. Matching depends on the XML names only, so getter and setter must use
			// the identical XName.
			set {SetElement(XName.Get(@"KroniskSykdom", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the LangvarigBeh element.
		/// </summary>
		public FM.Common.DataModel.Stds.CS LangvarigBeh 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"LangvarigBeh", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (FM.Common.DataModel.Stds.CS)e;
			}
			set {SetElement(XName.Get(@"LangvarigBeh", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the SamPasient element.
		/// </summary>
		public FM.Common.DataModel.Stds.CS SamPasient 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"SamPasient", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (FM.Common.DataModel.Stds.CS)e;
			}
			set {SetElement(XName.Get(@"SamPasient", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the SamVedtak element.
		/// </summary>
		public FM.Common.DataModel.Stds.CS SamVedtak 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"SamVedtak", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (FM.Common.DataModel.Stds.CS)e;
			}
			set {SetElement(XName.Get(@"SamVedtak", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the Diagnose element.
		/// </summary>
		public FM.Common.DataModel.Stds.CV Diagnose 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Diagnose", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				// Diagnose is a single CV child. Further diagnoses are held separately in the
				// repeating Bidiagnose children.
				return (FM.Common.DataModel.Stds.CV)e;
			}
			set {SetElement(XName.Get(@"Diagnose", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the Bidiagnose element.
		/// </summary>
		public IList<FM.Common.DataModel.Stds.CV> Bidiagnose 
		{
			// The wrapper is created on first read and cached in BidiagnoseField. It is bound to
			// this element with the Bidiagnose name, so items added or removed through it become
			// or stop being Bidiagnose children.
			get
			{
				if (this.BidiagnoseField == null) {
					this.BidiagnoseField = new XTypedList<FM.Common.DataModel.Stds.CV>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get(@"Bidiagnose", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				}
				return this.BidiagnoseField;
			}
			set
			{
				// Assigning null only drops the cached wrapper. This code removes no Bidiagnose
				// elements itself, and the next read builds a new wrapper.
				if ((value == null)) {
					this.BidiagnoseField = null;
				}
				else {
					if ((this.BidiagnoseField == null)) {
						// With no cached wrapper, Initialize builds one from the given items.
						this.BidiagnoseField = XTypedList<FM.Common.DataModel.Stds.CV>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get(@"Bidiagnose", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
					}
					else {
						// With a cached wrapper, SetList replaces its contents with value. Code
						// still holding the earlier list object sees the new items because the
						// object is reused.
						XTypedServices.SetList(this.BidiagnoseField, value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the Begrunnelse element.
		/// </summary>
		public string Begrunnelse 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Begrunnelse", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				// Read as plain xs:string, so the text comes back without any further conversion.
				return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {SetElement(XName.Get(@"Begrunnelse", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
		}
		/// <summary>
		/// Gets or sets the value of the Merknad element.
		/// </summary>
		public string Merknad 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Merknad", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {SetElement(XName.Get(@"Merknad", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
		}
		/// <summary>
		/// Gets or sets the value of the BrukUtenforSykehus element.
		/// </summary>
		public FM.Common.DataModel.Stds.CS BrukUtenforSykehus 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"BrukUtenforSykehus", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (FM.Common.DataModel.Stds.CS)e;
			}
			set {SetElement(XName.Get(@"BrukUtenforSykehus", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the Forstegangs element.
		/// </summary>
		public FM.Common.DataModel.Stds.CS Forstegangs 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Forstegangs", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (FM.Common.DataModel.Stds.CS)e;
			}
			set {SetElement(XName.Get(@"Forstegangs", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		public bool Oppdatert {
			get {
				XElement e = GetElement(XName.Get(@"Oppdatert", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				// Read as xs:boolean, whose lexical forms are true, false, 1 and 0. A written bool
				// is serialized through the same datatype.
				return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
			}
			set { SetElement(XName.Get(@"Oppdatert", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype); }
		}

		/// <summary>
		/// Gets or sets the value of the Vedlegg element.
		/// </summary>
		public IList<string> Vedlegg 
		{
			get
			{
				if (this.VedleggField == null) {
					// Each Vedlegg child holds one xs:string, and the list maps items to elements
					// one to one. For example, two attachments give two Vedlegg elements in the
					// order they were added.
					this.VedleggField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get(@"Vedlegg", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				}
				return this.VedleggField;
			}
			set
			{
				// Same null, create and replace rules as the Bidiagnose setter, applied to
				// VedleggField.
				if ((value == null)) {
					this.VedleggField = null;
				}
				else {
					if ((this.VedleggField == null)) {
						this.VedleggField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get(@"Vedlegg", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
					}
					else {
						XTypedServices.SetList(this.VedleggField, value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the SoknadNaringsmiddel element.
		/// </summary>
		public SoknadNaringsmiddel SoknadNaringsmiddel 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"SoknadNaringsmiddel", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				// The child element goes through the SoknadNaringsmiddel explicit conversion.
				// Soknad3a, Soknad3b, Yrkesskade and Instituert below follow the same pattern with
				// their own types.
				return (SoknadNaringsmiddel)e;
			}
			set {SetElement(XName.Get(@"SoknadNaringsmiddel", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the Soknad3a element.
		/// </summary>
		public Soknad3a Soknad3a 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Soknad3a", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (Soknad3a)e;
			}
			set {SetElement(XName.Get(@"Soknad3a", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the Soknad3b element.
		/// </summary>
		public Soknad3b Soknad3b 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Soknad3b", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (Soknad3b)e;
			}
			set {SetElement(XName.Get(@"Soknad3b", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the Yrkesskade element.
		/// </summary>
		public Yrkesskade Yrkesskade 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Yrkesskade", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (Yrkesskade)e;
			}
			set {SetElement(XName.Get(@"Yrkesskade", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the Instituert element.
		/// </summary>
		public Instituert Instituert 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Instituert", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (Instituert)e;
			}
			set {SetElement(XName.Get(@"Instituert", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the RefHjemmel element.
		/// </summary>
		public FM.Common.DataModel.Stds.CV RefHjemmel 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"RefHjemmel", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (FM.Common.DataModel.Stds.CV)e;
			}
			set {SetElement(XName.Get(@"RefHjemmel", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		/// <summary>
		/// Gets or sets the value of the Institueringstidspunkt element.
		/// </summary>
		public string Institueringstidspunkt 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Institueringstidspunkt", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				// Read as plain xs:string, so no date parsing or format check happens here despite
				// the name.
				return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {SetElement(XName.Get(@"Institueringstidspunkt", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
		}
		#endregion
		#region IXMetaData Members
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary 
		{
			// One static dictionary is shared by every instance and filled once by
			// BuildElementDictionary.
			get { return localElementDictionary; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName 
		{
			get { return XName.Get(@"SoknadHelfo", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"); }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin 
		{
			get { return SchemaOrigin.Element; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager 
		{
			// The MsgHead type manager is shared with the explicit conversion operator and the
			// list wrappers, so every SoknadHelfo conversion resolves types through it.
			get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// Each Save overload writes the wrapped element, base.Untyped, to its target.
		/// </summary>
		public void Save(string xmlFile)
		{
			XTypedServices.Save(xmlFile, base.Untyped);
		}
		public void Save(TextWriter tw)
		{
			XTypedServices.Save(tw, base.Untyped);
		}
		public void Save(XmlWriter xmlWriter)
		{
			XTypedServices.Save(xmlWriter, base.Untyped);
		}
		/// <summary>
		/// Both Load overloads and Parse return the root as a typed SoknadHelfo.
		/// </summary>
		public static SoknadHelfo Load(string xmlFile)
		{
			return XTypedServices.Load<SoknadHelfo>(xmlFile);
		}
		public static SoknadHelfo Load(TextReader xmlFile)
		{
			return XTypedServices.Load<SoknadHelfo>(xmlFile);
		}
		public static SoknadHelfo Parse(string xml)
		{
			return XTypedServices.Parse<SoknadHelfo>(xml);
		}
		#endregion
		/// <summary>
		/// Returns a new SoknadHelfo from CloneXTypedElement rather than this instance.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<SoknadHelfo>(this);
		}
		#region Private Fields
		/// <summary>
		/// Per-instance cache, created lazily by the Bidiagnose getter and reset to null by its
		/// setter.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<FM.Common.DataModel.Stds.CV> BidiagnoseField;
		/// <summary>
		/// Per-instance cache for the Vedlegg list, managed by the same rules as BidiagnoseField.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XSimpleList<string> VedleggField;
		#endregion
		#region Private Methods
		/// <summary>
		/// The repeating children Bidiagnose and Vedlegg are mapped to their item types, CV and
		/// string, not to list types. The entries hold the same nineteen names, in the same order,
		/// as the content model below.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get(@"KroniskSykdom", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get(@"LangvarigBeh", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get(@"SamPasient", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get(@"SamVedtak", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get(@"Diagnose", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get(@"Bidiagnose", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get(@"Begrunnelse", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
			localElementDictionary.Add(XName.Get(@"Merknad", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
			localElementDictionary.Add(XName.Get(@"BrukUtenforSykehus", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get(@"Forstegangs", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get(@"Oppdatert", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(bool));
			localElementDictionary.Add(XName.Get(@"Vedlegg", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
			localElementDictionary.Add(XName.Get(@"SoknadNaringsmiddel", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(SoknadNaringsmiddel));
			localElementDictionary.Add(XName.Get(@"Soknad3a", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Soknad3a));
			localElementDictionary.Add(XName.Get(@"Soknad3b", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Soknad3b));
			localElementDictionary.Add(XName.Get(@"Yrkesskade", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Yrkesskade));
			localElementDictionary.Add(XName.Get(@"Instituert", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Instituert));
			localElementDictionary.Add(XName.Get(@"RefHjemmel", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get(@"Institueringstidspunkt", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
		}
		
		/// <summary>
		/// The schema's sequence: LINQ to XSD places each child in this order, whatever order the
		/// properties are set in.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel() { return contentModel; }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
		/// <summary>
		/// Lists all nineteen children as one sequence, built once when the type initializes and
		/// shared by every instance.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel = new SequenceContentModelEntity(
			new NamedContentModelEntity(XName.Get(@"KroniskSykdom", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"LangvarigBeh", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"SamPasient", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"SamVedtak", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Diagnose", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Bidiagnose", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Begrunnelse", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Merknad", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"BrukUtenforSykehus", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Forstegangs", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Oppdatert", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Vedlegg", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"SoknadNaringsmiddel", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Soknad3a", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Soknad3b", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Yrkesskade", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Instituert", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"RefHjemmel", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
			new NamedContentModelEntity(XName.Get(@"Institueringstidspunkt", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")));
		#endregion
	}
	#endregion
}
