/*
 * Wraps an XML element of the export namespace with two PQ children, Teller followed by Nevner,
 * each read and written through a property backed by the underlying XML. Both children share the
 * PQ type and are told apart only by qualified name. The static constructor registers both names
 * in a shared dictionary and builds a two-entry sequence content model, which the IXMetaData
 * members pass to the LinqToXsd type manager. Instances come from the constructor, the explicit
 * XElement conversion, Load, Parse or Clone, and are written out by Save.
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
	
	public class Styrke : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Maps Teller and Nevner to PQ. It is static and shared by every instance, and it is
		/// filled once by BuildElementDictionary.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		/// <summary>Defines an explicit conversion of an <see cref="T:System.Xml.Linq.XElement"/> into a <see cref="T:dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke"/> instance.</summary>
		/// <param name="xe">The <see cref="T:System.Xml.Linq.XElement"/> that is to be converted to a <see cref="T:dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke"/> instance.</param>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static explicit operator  Styrke (global::System.Xml.Linq.XElement xe)
		{
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke>(xe, LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Runs once before first use. The dictionary has to exist before BuildElementDictionary
		/// adds to it, otherwise the first Add would throw on a null field.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		static Styrke ()
		{
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
			// The sequence puts Teller before Nevner, the same order as the properties and the
			// dictionary entries. Any renamed child must change in all three places.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
				new global::Xml.Schema.Linq.ContentModelEntity[]
				{
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Teller", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Nevner", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
				}
			);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public Styrke()
		{
		}
		
		/// <summary>
		/// The getter casts the GetElement result for Teller to PQ, which is the type registered
		/// for that name.
		/// </summary>
		public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PQ Teller
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PQ)(base.GetElement(global::System.Xml.Linq.XName.Get("Teller", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				base.SetElement(global::System.Xml.Linq.XName.Get("Teller", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// Also typed PQ, but stored under the name Nevner, so setting it leaves Teller untouched.
		/// </summary>
		public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PQ Nevner
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PQ)(base.GetElement(global::System.Xml.Linq.XName.Get("Nevner", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				base.SetElement(global::System.Xml.Linq.XName.Get("Nevner", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// Exposes the shared static dictionary. A change to it would reach every Styrke.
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
		/// Qualified name of this element, in the same namespace as Teller and Nevner.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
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
		/// The same LinqToXsdTypeManager singleton passed by the explicit conversion.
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
		/// The Save overloads all serialize Untyped, the underlying XElement, differing only in the
		/// target: a path, a TextWriter or an XmlWriter.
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
		/// Load from a path or a TextReader, and Parse from a string, each return a new Styrke
		/// built by XTypedServices.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke Load(string xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke>(xmlFile);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke Load(global::System.IO.TextReader xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke>(xmlFile);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke Parse(string xml)
		{
			return global::Xml.Schema.Linq.XTypedServices.Parse<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke>(xml);
		}
		
		/// <summary>
		/// Returns the copy as XTypedElement, so callers cast it back to Styrke.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Styrke>(this);
		}
		
		/// <summary>
		/// Adds two distinct keys of the same type. Because Dictionary.Add rejects duplicates with
		/// ArgumentException, the method must run only once, as the static constructor ensures.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Teller", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PQ));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Nevner", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PQ));
		}
		
		/// <summary>
		/// Returns the two-entry sequence built in the static constructor, which runs before any
		/// instance exists.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
		
		/// <summary>
		/// Shared by all instances and set only in the static constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
	}
}
#pragma warning restore 1591
