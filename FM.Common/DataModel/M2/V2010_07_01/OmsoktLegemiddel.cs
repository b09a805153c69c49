/*
 * Wraps one OmsoktLegemiddel XML element in the eresept m2 namespace as a LINQ to XSD typed object
 * with three children: a Uuid string, a ForskrivningB64 byte array and a ReseptklasseAB element.
 * The static constructor fills the name-to-type dictionary and the sequence content model, and the
 * IXMetaData members hand both to the library. The second partial half adds LegemiddelMerkevare
 * and Legemiddelblanding, which carry a whole Forskrivning document inside ForskrivningB64. Reads
 * decode the bytes as UTF-8 XML, check the root name and the schema, and return one child. Writes
 * check the value, wrap it in a new Forskrivning and re-encode it.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using Xml.Schema.Linq;
using Xml.Schema.Linq.CodeGen;
using FM.Common.DataModel.Forskrivning.V2010_04_01;
using FM.Common.DataModel.Xsd;
using FM.Common.Framework;


namespace FM.Common.DataModel.M2.V2010_07_01 {
	#region OmsoktLegemiddel
	public partial class OmsoktLegemiddel : XTypedElement, IXMetaData 
	{
		#region Public Constructors
		/// <summary>
		/// Initializes a new instance of OmsoktLegemiddel class from an existing XElement.
		/// </summary>
		/// <param name="xe">XElement from which to create the new instance.</param>
		/// <remarks>No copy is made of the xml element, the new object will wrap the xml element.</remarks>
		public static explicit operator OmsoktLegemiddel(XElement xe) { return XTypedServices.ToXTypedElement<OmsoktLegemiddel>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);} 
		
		/// <summary>
		/// Runs once per type, after the field initializer has created localElementDictionary, so
		/// BuildElementDictionary can add to it. contentModel has no initializer and is assigned
		/// only here.
		/// </summary>
		static OmsoktLegemiddel()
		{
			BuildElementDictionary();
            // Names the same three children as the dictionary, in sequence order: Uuid,
            // ForskrivningB64, ReseptklasseAB.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] { 
                        new NamedContentModelEntity(XName.Get(@"Uuid", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                        new NamedContentModelEntity(XName.Get(@"ForskrivningB64", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                        new NamedContentModelEntity(XName.Get(@"ReseptklasseAB", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))
                    });
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Initialize a new instance of the OmsoktLegemiddel class.
		/// </summary>
		public OmsoktLegemiddel() {}
		#endregion
		
		#region Interface Properties
		/// <summary>
		/// Gets or sets the value of the Uuid element.
		/// </summary>
		public string Uuid 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"Uuid", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {SetElement(XName.Get(@"Uuid", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);}
		}
		public byte[] ForskrivningB64 {
			get {
				var e = GetElement(XName.Get(@"ForskrivningB64", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				// Read and written as xs:base64Binary, so the element holds base64 text while
				// callers get the decoded bytes; the properties below treat those bytes as UTF-8
				// XML.
				return XTypedServices.ParseValue<byte[]>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
			}
			set { SetElement(XName.Get(@"ForskrivningB64", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype); }
		}

		/// <summary>
		/// Gets or sets the value of the ReseptklasseAB element.
		/// </summary>
		public ReseptklasseAB ReseptklasseAB 
		{
			get 
			{
				XElement e = GetElement(XName.Get(@"ReseptklasseAB", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return (ReseptklasseAB)e;
			}
			set {SetElement(XName.Get(@"ReseptklasseAB", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);}
		}
		#endregion
		#region IXMetaData Members
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary 
		{
			get { return localElementDictionary; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName 
		{
			get { return XName.Get(@"OmsoktLegemiddel", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"); }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin 
		{
			get { return SchemaOrigin.Element; }
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager 
		{
			// Same type manager that the explicit conversion operator passes to ToXTypedElement.
			get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
		}
		#endregion

		#region Helper Methods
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
		public static OmsoktLegemiddel Load(string xmlFile)
		{
			return XTypedServices.Load<OmsoktLegemiddel>(xmlFile);
		}
		public static OmsoktLegemiddel Load(TextReader xmlFile)
		{
			return XTypedServices.Load<OmsoktLegemiddel>(xmlFile);
		}
		public static OmsoktLegemiddel Parse(string xml)
		{
			return XTypedServices.Parse<OmsoktLegemiddel>(xml);
		}
		#endregion
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<OmsoktLegemiddel>(this);
		}
		#region Private Methods
		/// <summary>
		/// Maps each child name to the CLR type of its value. Dictionary.Add throws on a repeated
		/// name, and the static constructor calls this once.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get(@"Uuid", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
			localElementDictionary.Add(XName.Get(@"ForskrivningB64", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(byte[]));
			localElementDictionary.Add(XName.Get(@"ReseptklasseAB", @"http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(ReseptklasseAB));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() { return contentModel; }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
		#endregion
	}
	#endregion
    public partial class OmsoktLegemiddel
    {

        public LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                // Null or zero-length bytes mean nothing is stored, and the getter returns null
                // without parsing.
                if (ForskrivningB64 != null && ForskrivningB64.Length > 0)
                {
                    // ASCIIEncoding.UTF8 is the inherited static Encoding.UTF8, so the bytes are
                    // decoded as UTF-8. Each read parses a fresh tree, so edits to the returned
                    // object are not written back into ForskrivningB64; assign through the setter
                    // instead.
                    var forskrivning = (Forskrivning.V2010_04_01.Forskrivning)XElement.Parse(ASCIIEncoding.UTF8.GetString(ForskrivningB64));
                    // Throws when the root is not named Forskrivning or the document fails
                    // validation, so a bad payload surfaces as an exception rather than as null.
                    ValidateXml(forskrivning, "Forskrivning");
                    return forskrivning.LegemiddelMerkevare;
                }
                return null;
            }
            set
            {
                // value must be non-null because ValidateXml reads its Untyped element first. Its
                // root must be named LegemiddelMerkevare and must pass validation before anything
                // is stored.
                ValidateXml(value, "LegemiddelMerkevare");
                // The new Forskrivning holds only this child. Setting LegemiddelMerkevare
                // therefore replaces any Legemiddelblanding stored before, and the
                // Legemiddelblanding setter does the reverse.
                var forskrivning = new Forskrivning.V2010_04_01.Forskrivning()
                {
					LegemiddelMerkevare = value					
				};			
				// Serialized with its XML declaration and stored as UTF-8 bytes, which the
				// ForskrivningB64 setter writes as base64 text.
				this.ForskrivningB64 = (ASCIIEncoding.UTF8.GetBytes(forskrivning.Untyped.ToStringWithDeclaration()));
            }
        }

        public Legemiddelblanding Legemiddelblanding
        {
            get
            {
                if (ForskrivningB64 != null && ForskrivningB64.Length > 0)
                {
                    // Same decode-and-validate path as the LegemiddelMerkevare getter, returning
                    // the other child of the Forskrivning.
                    var forskrivning = (Forskrivning.V2010_04_01.Forskrivning)XElement.Parse(ASCIIEncoding.UTF8.GetString(ForskrivningB64));
                    ValidateXml(forskrivning, "Forskrivning");
                    return forskrivning.Legemiddelblanding;
                }
                return null;
            }
            set
            {
                ValidateXml(value, "Legemiddelblanding");
                var forskrivning = new Forskrivning.V2010_04_01.Forskrivning()
                {
					Legemiddelblanding = value					
				};			
				this.ForskrivningB64 = (ASCIIEncoding.UTF8.GetBytes(forskrivning.Untyped.ToStringWithDeclaration()));                
            }
        }


        /// <summary>
        /// Runs two checks in order. First, the root's local name must equal elementName; the
        /// namespace is not compared. Second, a copy of the element is validated inside its own
        /// XDocument, so the caller's element is not attached to the temporary document. Item1 of
        /// the result decides pass or fail, and Item2 goes into the exception message.
        /// </summary>
        static void ValidateXml(XTypedElement forskrivning, string elementName)
        {
            if (forskrivning.Untyped.Name.LocalName != elementName) throw new Exception(string.Format("Invalid ForskrivningB64 element. It should be a {0} message but is {1}", elementName, forskrivning.Untyped.Name));
            var validationResult = new XDocumentValidator().IsValid(new XDocument(new XElement(forskrivning.Untyped)));
            if (!validationResult.Item1) throw new Exception("ForskrivningB64 is not valid: " + validationResult.Item2);
        }
    }
}
