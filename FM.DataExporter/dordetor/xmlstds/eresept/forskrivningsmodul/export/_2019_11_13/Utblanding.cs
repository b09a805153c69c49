/*
 * Wraps an XML element of the export namespace whose single child Adqs is exposed as a CS property
 * that reads and writes the underlying XML directly. The static constructor registers Adqs in a
 * shared name-to-type dictionary and builds a one-entry sequence content model, both handed to the
 * LinqToXsd type manager through IXMetaData. Instances are created by the constructor, the
 * explicit XElement conversion, Load, Parse or Clone, and written out by Save.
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
	
	public class Utblanding : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Maps the single child name Adqs to CS. It is static and shared by every instance, and it
		/// is filled once by BuildElementDictionary.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		/// <summary>Defines an explicit conversion of an <see cref="T:System.Xml.Linq.XElement"/> into a <see cref="T:dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding"/> instance.</summary>
		/// <param name="xe">The <see cref="T:System.Xml.Linq.XElement"/> that is to be converted to a <see cref="T:dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding"/> instance.</param>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static explicit operator  Utblanding (global::System.Xml.Linq.XElement xe)
		{
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding>(xe, LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Runs once before first use. The dictionary is created first because
		/// BuildElementDictionary adds to it, and adding to a null field would throw.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		static Utblanding ()
		{
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
			// A one-entry sequence with only Adqs. A new child would also need a dictionary entry
			// and a property under the same qualified name.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
				new global::Xml.Schema.Linq.ContentModelEntity[]
				{
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Adqs", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
				}
			);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public Utblanding()
		{
		}
		
		/// <summary>
		/// The getter casts the GetElement result for Adqs to CS, relying on CS being the type
		/// registered for that name.
		/// </summary>
		public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS Adqs
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Adqs", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				base.SetElement(global::System.Xml.Linq.XName.Get("Adqs", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// Exposes the shared static dictionary. Changing it would affect every Utblanding.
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
		/// Qualified name of this element, in the same namespace as its Adqs child.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return global::System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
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
		/// The same LinqToXsdTypeManager singleton used by the explicit conversion.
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
		/// Load from a path or TextReader, and Parse from a string, each return a new Utblanding
		/// built by XTypedServices.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding Load(string xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding>(xmlFile);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding Load(global::System.IO.TextReader xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding>(xmlFile);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding Parse(string xml)
		{
			return global::Xml.Schema.Linq.XTypedServices.Parse<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding>(xml);
		}
		
		/// <summary>
		/// The copy comes back typed as XTypedElement, so callers cast it to Utblanding.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utblanding>(this);
		}
		
		/// <summary>
		/// Called once from the static constructor. Calling it again would make Dictionary.Add
		/// throw ArgumentException for the duplicate Adqs key.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Adqs", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS));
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
		/// Shared by all instances and assigned only in the static constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
	}
}
#pragma warning restore 1591
