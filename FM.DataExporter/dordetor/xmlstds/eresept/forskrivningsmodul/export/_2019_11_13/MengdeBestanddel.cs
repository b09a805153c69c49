/*
 * Wraps an XML element of the export namespace whose only child is Mengde, exposed as a PQ
 * property that reads and writes the underlying XML directly. The static constructor registers
 * Mengde in a shared name-to-type dictionary and builds a one-entry sequence content model. Both
 * reach the LinqToXsd type manager through the IXMetaData members. Instances come from the
 * constructor, the explicit XElement conversion, Load, Parse or Clone, and are written out by
 * Save.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
	/// <remarks/>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq.XTypeGenerator", "4.0.1")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")]
	
	public class MengdeBestanddel : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Maps the single child name Mengde to PQ. It is static, so every instance shares it, and
		/// it is filled once by BuildElementDictionary.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		/// <summary>Defines an explicit conversion of an <see cref="T:System.Xml.Linq.XElement"/> into a <see cref="T:dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel"/> instance.</summary>
		/// <param name="xe">The <see cref="T:System.Xml.Linq.XElement"/> that is to be converted to a <see cref="T:dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel"/> instance.</param>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static explicit operator  MengdeBestanddel (global::System.Xml.Linq.XElement xe)
		{
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel>(xe, LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Runs once before first use. The dictionary is allocated before BuildElementDictionary
		/// adds to it, since adding to a null field would throw.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		static MengdeBestanddel ()
		{
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
			// A one-entry sequence holding only Mengde. If a child is added, it must also be
			// registered in BuildElementDictionary under the same qualified name.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
				new global::Xml.Schema.Linq.ContentModelEntity[]
				{
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
				}
			);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public MengdeBestanddel()
		{
		}
		
		/// <summary>
		/// The getter casts the result of GetElement for Mengde to PQ, relying on PQ being the type
		/// registered for that name.
		/// </summary>
		public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PQ Mengde
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PQ)(base.GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				base.SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// Exposes the shared static dictionary. Any change to it would be seen by every
		/// MengdeBestanddel.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return localElementDictionary;
			}
		}
		
		/// <summary>
		/// Qualified name of this element, in the same namespace as its Mengde child.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return global::Xml.Schema.Linq.SchemaOrigin.FromLinqToXsd;
			}
		}
		
		/// <summary>
		/// The same LinqToXsdTypeManager singleton the explicit conversion uses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// The Save overloads write Untyped, the underlying XElement, to a file path, a TextWriter
		/// or an XmlWriter.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public void Save(string xmlFile)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public void Save(global::System.IO.TextWriter tw)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public void Save(global::System.Xml.XmlWriter xmlWriter)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
		}
		
		/// <summary>
		/// Load from a path or TextReader, and Parse from a string, each return a new
		/// MengdeBestanddel built by XTypedServices.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel Load(string xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel>(xmlFile);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel Load(global::System.IO.TextReader xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel>(xmlFile);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel Parse(string xml)
		{
			return global::Xml.Schema.Linq.XTypedServices.Parse<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel>(xml);
		}
		
		/// <summary>
		/// The copy is returned as XTypedElement, so callers cast it back to MengdeBestanddel.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.MengdeBestanddel>(this);
		}
		
		/// <summary>
		/// Called once from the static constructor. A second call would make Dictionary.Add throw
		/// ArgumentException for the duplicate Mengde key.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PQ));
		}
		
		/// <summary>
		/// Returns the one-entry sequence built in the static constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
		
		/// <summary>
		/// Shared by all instances and assigned only once, in the static constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
	}
}
#pragma warning restore 1591
