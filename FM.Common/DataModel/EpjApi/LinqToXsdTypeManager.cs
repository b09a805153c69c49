/*
 * Builds three static lookup tables and serves them through the ILinqToXsdTypeManager contract.
 * The first maps qualified XSD type names to generated CLR classes. The second maps qualified
 * global element names to generated CLR classes. The third maps some element classes to the type
 * class each one wraps. The static constructor fills all three before any member can be reached,
 * and the single instance hands them out only through explicitly implemented interface members,
 * together with a lazily created XmlSchemaSet. All state is static, so every caller, through any
 * instance, reads and can change the same dictionaries and the same schema set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Threading;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.EpjApi
{
	/// <summary>
	/// No constructor is declared, so the class keeps C#'s default public parameterless
	/// constructor. Extra instances can therefore be created, but they carry no state of their own
	/// and see exactly the same static tables and schema set as the one returned by Instance. The
	/// interface members are implemented explicitly, so they are invisible on a
	/// LinqToXsdTypeManager reference and need an ILinqToXsdTypeManager reference to be called.
	/// </summary>
	public class LinqToXsdTypeManager : ILinqToXsdTypeManager
	{
		/// <summary>
		/// Keys come from XName.Get and pair a local name with a namespace. XName instances are
		/// atomized, so equal names resolve to the same object and lookups compare cheaply. Because
		/// the namespace is part of the key, one local name such as CV can appear once per
		/// namespace without clashing.
		/// </summary>
		private static Dictionary<XName, Type> typeDictionary;
		/// <summary>
		/// This is kept separate from typeDictionary, so an element and a type may share a
		/// qualified name without colliding. As in typeDictionary, the same local name may appear
		/// under several namespaces, each as its own key.
		/// </summary>
		private static Dictionary<XName, Type> elementDictionary;
		/// <summary>
		/// The key is an element class and the value is the type class that the element wraps. Keys
		/// are System.Type objects, so they match by type identity, not by name. Every key added
		/// here is also registered in elementDictionary, and every value is also registered in
		/// typeDictionary.
		/// </summary>
		private static Dictionary<Type, Type> wrapperDictionary;
		/// <summary>
		/// This stays null until the Schemas getter runs or the setter assigns it. AddSchemas reads
		/// this field directly, so it can see null even though the getter never returns null.
		/// </summary>
		private static XmlSchemaSet schemaSet;
		/// <summary>
		/// The attribute only hides this field from debugger variable windows. The same object
		/// remains reachable there through the Instance property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static LinqToXsdTypeManager typeManagerSingleton;
		// Initialize the global dictionaries. 
		static LinqToXsdTypeManager() 
		{
			// All three dictionaries must exist before the Build methods run, because those
			// methods call Add on them directly. If this order were reversed, the first Add would
			// hit a null field and the static constructor would fail.
			typeDictionary = new Dictionary<XName, Type>();
			elementDictionary = new Dictionary<XName, Type>();
			wrapperDictionary = new Dictionary<Type, Type>();
			// The instance is created before the tables are filled. No caller can observe it half
			// built, though, because the runtime runs a static constructor once and makes every
			// other access to the type wait until it has finished.
			typeManagerSingleton = new LinqToXsdTypeManager();
			// Dictionary.Add throws ArgumentException on a duplicate key. Any exception here
			// leaves the static constructor and surfaces as a TypeInitializationException, after
			// which the type stays unusable for the rest of the application domain. Every new
			// entry added to a Build method must therefore have a key that is unique within its
			// dictionary.
			BuildTypeDictionary();
			// This runs after BuildTypeDictionary, but the order between the three Build calls
			// does not matter for the result, because none of them reads another table.
			BuildElementDictionary();
			// The wrapper table holds Type objects only and does not look anything up in the other
			// two dictionaries, so it has no dependency on their contents being present.
			BuildWrapperDictionary();
		}
		// Exposes compiled schemas. 
		XmlSchemaSet ILinqToXsdTypeManager.Schemas 
		{
			// The getter creates the schema set lazily and never returns null. A set created here
			// starts empty, and nothing in this class loads any schema into it.
			get 
			{
				// When the field is already set, this cheap check skips the allocation and the
				// atomic operation entirely.
				if (schemaSet == null) 
				{
					// Use a temporary variable to assure thread safety while setting the
					// schemaSet variable.
					XmlSchemaSet temp = new XmlSchemaSet();
					// CompareExchange stores temp only if the field is still null, and the check
					// and the store happen as one atomic step. For example, threads A and B both
					// see null and each build a set; A's exchange succeeds, B's comparison then
					// fails, and B's set is simply dropped.
					Interlocked.CompareExchange(ref schemaSet, temp, null);
				}
				// The field is read again here rather than returning temp, so a thread that lost
				// the race returns the winner's set. In that example both A and B get A's set.
				return schemaSet;
			}
			// The setter replaces the shared set with a plain assignment for every caller, with no
			// copying or merging of the previous contents. Assigning null resets the state, so the
			// next get builds a fresh empty set.
			set
			{
				schemaSet = value;
			}
		}
		// Exposes the global type dictionary, typeDictionary. 
		Dictionary<XName, Type> ILinqToXsdTypeManager.GlobalTypeDictionary 
		{
			// The live static dictionary is returned, not a copy. A caller that adds or removes
			// entries changes lookups for every other user of the type.
			get 
			{
				// Dictionary<TKey,TValue> supports many concurrent readers only while nobody
				// writes to it. Any change made through this reference has to be coordinated by
				// the callers themselves.
				return typeDictionary;
			}
		}
		// Exposes the global element dictionary, elementDictionary. 
		Dictionary<XName, Type> ILinqToXsdTypeManager.GlobalElementDictionary 
		{
			// This also returns the live element table, so the same sharing rule applies: a change
			// made through this reference is seen by every caller.
			get 
			{
				// Lookups need the exact qualified name. For example, Resept is registered under
				// two namespaces and maps to two different CLR classes, so a name with the wrong
				// namespace finds the other class or nothing.
				return elementDictionary;
			}
		}
		// Exposes the auxiliary wrapper dictionary, wrapperDictionary. 
		Dictionary<Type, Type> ILinqToXsdTypeManager.RootContentTypeMapping 
		{
			// The direction of the mapping is element class to type class. For example, looking up
			// the Signature element class yields the SignatureType class.
			get 
			{
				// The live wrapper table is returned, so edits made through this reference affect
				// every caller.
				return wrapperDictionary;
			}
		}
		// Exposes the singleton instance of LinqToXsdTypeManager class. 
		public static LinqToXsdTypeManager Instance 
		{
			// Reading Instance triggers the static constructor if it has not run yet, so all three
			// tables are fully built by the time the value comes back.
			get 
			{
				// The value is typed as the class, so callers must cast it to reach the interface
				// members. For example:
				// ((ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance).GlobalTypeDictionary.
				return typeManagerSingleton;
			}
		}
		// Adds mappings between XSD types and Linq to XSD generated CLR classes. 
		private static void BuildTypeDictionary() 
		{
			// Entries are grouped by namespace. Classes from this code's own namespace are written
			// unqualified, and C# resolves those through the enclosing namespace and the using
			// directives. Classes from the other groups are fully qualified, because the same
			// simple names exist in more than one CLR namespace.
			typeDictionary.Add( XName.Get(@"typeForesporsel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(typeForesporsel) );
			typeDictionary.Add( XName.Get(@"typeSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(typeSvar) );
			typeDictionary.Add( XName.Get(@"typeCallback", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(typeCallback) );
			typeDictionary.Add( XName.Get(@"Maling", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Maling) );
			typeDictionary.Add( XName.Get(@"Pasient", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient) );
			typeDictionary.Add( XName.Get(@"Organization", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organization) );
			typeDictionary.Add( XName.Get(@"NesteInrKontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(NesteInrKontroll) );
			typeDictionary.Add( XName.Get(@"MergePasient", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(MergePasient) );
			typeDictionary.Add( XName.Get(@"PasientListeItem", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientListeItem) );
			typeDictionary.Add( XName.Get(@"PasientListe", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientListe) );
			typeDictionary.Add( XName.Get(@"Oppdaget", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Oppdaget) );
			// These names share their local parts with entries further down, such as CS, CV, TS
			// and URL. They stay distinct keys because the namespace differs, and they map to
			// classes in a different CLR namespace.
			typeDictionary.Add( XName.Get(@"BL", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.BL) );
			typeDictionary.Add( XName.Get(@"REAL", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.REAL) );
			typeDictionary.Add( XName.Get(@"TS", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.TS) );
			typeDictionary.Add( XName.Get(@"URL", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.URL) );
			// The @ prefix lets the C# keyword base be used as a class name. The XSD local name in
			// the key is still the plain word base.
			typeDictionary.Add( XName.Get(@"base", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.@base) );
			typeDictionary.Add( XName.Get(@"ED", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.ED) );
			typeDictionary.Add( XName.Get(@"TN", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.TN) );
			typeDictionary.Add( XName.Get(@"CS", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.CS) );
			typeDictionary.Add( XName.Get(@"CV", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.CV) );
			typeDictionary.Add( XName.Get(@"PQ", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.PQ) );
			typeDictionary.Add( XName.Get(@"MO", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.MO) );
			typeDictionary.Add( XName.Get(@"RTO", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.RTO) );
			// The local names Address, TeleCom and Ident are registered again further down under
			// another namespace. Each pair forms two distinct keys and maps to two different
			// classes.
			typeDictionary.Add( XName.Get(@"Address", @"http://www.kith.no/xmlstds/felleskomponent1"), typeof(FM.Common.DataModel.Felleskomponent.V1.Address) );
			typeDictionary.Add( XName.Get(@"TeleCom", @"http://www.kith.no/xmlstds/felleskomponent1"), typeof(FM.Common.DataModel.Felleskomponent.V1.TeleCom) );
			typeDictionary.Add( XName.Get(@"Ident", @"http://www.kith.no/xmlstds/felleskomponent1"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident) );
			// This namespace contributes a single type entry here, while its elements are
			// registered in BuildElementDictionary.
			typeDictionary.Add( XName.Get(@"typeReseptDok", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.typeReseptDok) );
			// This group holds only type entries. Elements with the same namespace, including
			// Virkestoff and LegemiddelMerkevare, sit in elementDictionary.
			typeDictionary.Add( XName.Get(@"typeDose", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeDose) );
			typeDictionary.Add( XName.Get(@"typeLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeLegemiddel) );
			typeDictionary.Add( XName.Get(@"typeBestanddel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeBestanddel) );
			typeDictionary.Add( XName.Get(@"typeVare", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeVare) );
			typeDictionary.Add( XName.Get(@"BestanddelLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelLegemiddel) );
			typeDictionary.Add( XName.Get(@"BestanddelAnnet", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelAnnet) );
			typeDictionary.Add( XName.Get(@"BestanddelVirkestoff", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelVirkestoff) );
			// These keys repeat local names already used earlier in this method. They do not clash
			// because XName equality includes the namespace.
			typeDictionary.Add( XName.Get(@"Address", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Address) );
			typeDictionary.Add( XName.Get(@"TeleCom", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.TeleCom) );
			typeDictionary.Add( XName.Get(@"Ident", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Ident) );
			// The local names CV, CS, TS and URL here match earlier entries under another
			// namespace. Removing the namespace from either key would raise an ArgumentException
			// in the static constructor.
			typeDictionary.Add( XName.Get(@"CV", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.CV) );
			typeDictionary.Add( XName.Get(@"CS", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.CS) );
			typeDictionary.Add( XName.Get(@"TS", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.TS) );
			typeDictionary.Add( XName.Get(@"URL", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.URL) );
			typeDictionary.Add( XName.Get(@"Content", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Content) );
// This group covers the XML Signature namespace. Most of these type classes reappear as values in
// wrapperDictionary. X509IssuerSerialType does not, because no matching element class is
// registered.
typeDictionary.Add(XName.Get(@"SignatureType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureType)	);
typeDictionary.Add(XName.Get(@"SignatureValueType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValueType)	);
typeDictionary.Add(XName.Get(@"SignedInfoType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfoType)	);
typeDictionary.Add(XName.Get(@"CanonicalizationMethodType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethodType)	);
typeDictionary.Add(XName.Get(@"SignatureMethodType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethodType)	);
typeDictionary.Add(XName.Get(@"ReferenceType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.ReferenceType)	);
typeDictionary.Add(XName.Get(@"TransformsType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.TransformsType)	);
typeDictionary.Add(XName.Get(@"TransformType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.TransformType)	);
typeDictionary.Add(XName.Get(@"DigestMethodType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethodType)	);
typeDictionary.Add(XName.Get(@"KeyInfoType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfoType)	);
typeDictionary.Add(XName.Get(@"KeyValueType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyValueType)	);
typeDictionary.Add(XName.Get(@"RetrievalMethodType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethodType)	);
typeDictionary.Add(XName.Get(@"X509DataType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509DataType)	);
// This is the only type in the signature group with no element or wrapper counterpart in this
// class.
typeDictionary.Add(XName.Get(@"X509IssuerSerialType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509IssuerSerialType)	);
typeDictionary.Add(XName.Get(@"PGPDataType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.PGPDataType)	);
typeDictionary.Add(XName.Get(@"SPKIDataType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SPKIDataType)	);
typeDictionary.Add(XName.Get(@"ObjectType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.ObjectType)	);
typeDictionary.Add(XName.Get(@"ManifestType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.ManifestType)	);
typeDictionary.Add(XName.Get(@"SignaturePropertiesType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignaturePropertiesType)	);
typeDictionary.Add(XName.Get(@"SignaturePropertyType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignaturePropertyType)	);
typeDictionary.Add(XName.Get(@"DSAKeyValueType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValueType)	);
// Keys only need to be unique within this dictionary. The same qualified name may still appear in
// elementDictionary without conflict.
typeDictionary.Add(XName.Get(@"RSAKeyValueType", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValueType)	);
		}
		// Adds mappings between global element names and Linq to XSD generated CLR classes. 
		private static void BuildElementDictionary() 
		{
			// This entry is also the key that GetRootType reads. Removing it, or changing its name
			// or namespace, makes GetRootType throw KeyNotFoundException.
			elementDictionary.Add( XName.Get(@"Virkestoff", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Virkestoff) );
			// LegemiddelMerkevare is registered again under another namespace with a fully
			// qualified class. The two entries are separate keys.
			elementDictionary.Add( XName.Get(@"LegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LegemiddelMerkevare) );
			elementDictionary.Add( XName.Get(@"ATC", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ATC) );
			elementDictionary.Add( XName.Get(@"CAVE", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CAVE) );
			elementDictionary.Add( XName.Get(@"StruktutertReseptHistorikk", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StruktutertReseptHistorikk) );
			elementDictionary.Add( XName.Get(@"Legemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Legemiddel) );
			// Naringsmiddel also appears under another namespace further down, mapped to a
			// different class.
			elementDictionary.Add( XName.Get(@"Naringsmiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Naringsmiddel) );
			elementDictionary.Add( XName.Get(@"HelfoSoknad", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(HelfoSoknad) );
			elementDictionary.Add( XName.Get(@"ImportPasient", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ImportPasient) );
			elementDictionary.Add( XName.Get(@"ImportPasientInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ImportPasientInfo) );
			elementDictionary.Add( XName.Get(@"SystemInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SystemInfo) );
			elementDictionary.Add( XName.Get(@"Driftsleverandor", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Driftsleverandor) );
			elementDictionary.Add( XName.Get(@"LoginInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo) );
			elementDictionary.Add( XName.Get(@"LesCave", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesCave) );
			elementDictionary.Add( XName.Get(@"LesSisteVibCaveOppdateringSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesSisteVibCaveOppdateringSvar) );
			elementDictionary.Add( XName.Get(@"LesAntallMeldingerForSignering", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesAntallMeldingerForSignering) );
			elementDictionary.Add( XName.Get(@"LesAntallMeldingerForSigneringSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesAntallMeldingerForSigneringSvar) );
			elementDictionary.Add( XName.Get(@"LesSisteVibCaveOppdatering", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesSisteVibCaveOppdatering) );
			elementDictionary.Add( XName.Get(@"LesCaveSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesCaveSvar) );
			elementDictionary.Add( XName.Get(@"CaveVarsel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CaveVarsel) );
			elementDictionary.Add( XName.Get(@"LesVarslinger", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesVarslinger) );
			elementDictionary.Add( XName.Get(@"LesVarslingerSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesVarslingerSvar) );
			elementDictionary.Add( XName.Get(@"Varsling", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Varsling) );
			elementDictionary.Add( XName.Get(@"LesTakst", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesTakst) );
			elementDictionary.Add( XName.Get(@"Takst", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Takst) );
			elementDictionary.Add( XName.Get(@"LesTakstSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesTakstSvar) );
			elementDictionary.Add( XName.Get(@"LesVarerIBruk", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesVarerIBruk) );
			elementDictionary.Add( XName.Get(@"LesVarerIBrukSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesVarerIBrukSvar) );
			elementDictionary.Add( XName.Get(@"MedisinskInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(MedisinskInfo) );
			elementDictionary.Add( XName.Get(@"AnsvarligLege", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(AnsvarligLege) );
			elementDictionary.Add( XName.Get(@"SeponeringsInfomasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SeponeringsInfomasjon) );
			elementDictionary.Add( XName.Get(@"Forskriver", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Forskriver) );
			elementDictionary.Add( XName.Get(@"InteraksjonsInformasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(InteraksjonsInformasjon) );
			elementDictionary.Add( XName.Get(@"VarselSlv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(VarselSlv) );
			elementDictionary.Add( XName.Get(@"Administrering", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Administrering) );
			elementDictionary.Add( XName.Get(@"Kladdgrunnlag", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Kladdgrunnlag) );
			elementDictionary.Add( XName.Get(@"SlettingsInformasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SlettingsInformasjon) );
			// Resept is registered again under another namespace, mapped to a fully qualified
			// class. Lookups must use the right namespace to get the intended class.
			elementDictionary.Add( XName.Get(@"Resept", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Resept) );
			elementDictionary.Add( XName.Get(@"ReseptHistorikk", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ReseptHistorikk) );
			// ReseptDokLegemiddel, ReseptDokHandelsvare and Organisasjon each have a namesake
			// under another namespace later in this method.
			elementDictionary.Add( XName.Get(@"ReseptDokLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ReseptDokLegemiddel) );
			elementDictionary.Add( XName.Get(@"Organisasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organisasjon) );
			elementDictionary.Add( XName.Get(@"Innleggelse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Innleggelse) );
			elementDictionary.Add( XName.Get(@"ReseptDokHandelsvare", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ReseptDokHandelsvare) );
			elementDictionary.Add( XName.Get(@"BrukerInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(BrukerInfo) );
			elementDictionary.Add( XName.Get(@"SkrivBrukerInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivBrukerInfo) );
			elementDictionary.Add( XName.Get(@"SkrivBrukerInfoSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivBrukerInfoSvar) );
			elementDictionary.Add( XName.Get(@"SkrivCave", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivCave) );
			elementDictionary.Add( XName.Get(@"LesBrukerInfoSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesBrukerInfoSvar) );
			elementDictionary.Add( XName.Get(@"SkrivCaveSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivCaveSvar) );
			elementDictionary.Add( XName.Get(@"Dosett", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Dosett) );
			elementDictionary.Add( XName.Get(@"AkJournal", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(AkJournal) );
			elementDictionary.Add( XName.Get(@"AkJournalListe", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(AkJournalListe) );
			elementDictionary.Add( XName.Get(@"Vib", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Vib) );
			elementDictionary.Add( XName.Get(@"Utskrift", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Utskrift) );
			elementDictionary.Add( XName.Get(@"SkrivUt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivUt) );
			elementDictionary.Add( XName.Get(@"SkrivUtSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivUtSvar) );
			elementDictionary.Add( XName.Get(@"LesPasientStatus", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesPasientStatus) );
			elementDictionary.Add( XName.Get(@"KJEndringer", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(KJEndringer) );
			elementDictionary.Add( XName.Get(@"LokaleEndringer", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LokaleEndringer) );
			elementDictionary.Add( XName.Get(@"PasientStatus", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientStatus) );
			elementDictionary.Add( XName.Get(@"LesPasientStatusSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesPasientStatusSvar) );
			elementDictionary.Add( XName.Get(@"SkrivKorrespondanseInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivKorrespondanseInfo) );
			elementDictionary.Add( XName.Get(@"SkrivKorrespondanseInfoSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivKorrespondanseInfoSvar) );
			elementDictionary.Add( XName.Get(@"SkrivPasient", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivPasient) );
			elementDictionary.Add( XName.Get(@"SkrivPasientSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivPasientSvar) );
			elementDictionary.Add( XName.Get(@"StartPasient", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StartPasient) );
			elementDictionary.Add( XName.Get(@"StartPasientSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StartPasientSvar) );
			elementDictionary.Add( XName.Get(@"StartInbox", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StartInbox) );
			elementDictionary.Add( XName.Get(@"StartInboxSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StartInboxSvar) );
			elementDictionary.Add( XName.Get(@"Lukk", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Lukk) );
			elementDictionary.Add( XName.Get(@"LukkSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LukkSvar) );
			elementDictionary.Add( XName.Get(@"StartCave", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StartCave) );
			elementDictionary.Add( XName.Get(@"StartCaveSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StartCaveSvar) );
			elementDictionary.Add( XName.Get(@"StartCaveFerdig", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StartCaveFerdig) );
			elementDictionary.Add( XName.Get(@"StartPasientFerdig", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StartPasientFerdig) );
			// This name is kept exactly as the schema spells it. The key string has to match the
			// XML element name character for character.
			elementDictionary.Add( XName.Get(@"PasientXxxIds", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientXxxIds) );
			elementDictionary.Add( XName.Get(@"StartInboxFerdig", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StartInboxFerdig) );
			elementDictionary.Add( XName.Get(@"SlaSammenPasienter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SlaSammenPasienter) );
			elementDictionary.Add( XName.Get(@"SlaSammenPasienterSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SlaSammenPasienterSvar) );
			elementDictionary.Add( XName.Get(@"SisteM25", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SisteM25) );
			elementDictionary.Add( XName.Get(@"AkInformasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(AkInformasjon) );
			elementDictionary.Add( XName.Get(@"VibForHendelse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(VibForHendelse) );
			elementDictionary.Add( XName.Get(@"VibEtterHendelse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(VibEtterHendelse) );
			elementDictionary.Add( XName.Get(@"Hendelse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Hendelse) );
			elementDictionary.Add( XName.Get(@"SkrivLibVedUtskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivLibVedUtskrivning) );
			elementDictionary.Add( XName.Get(@"SkrivLibVedUtskrivningSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivLibVedUtskrivningSvar) );
			elementDictionary.Add( XName.Get(@"LibOppforing", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LibOppforing) );
			elementDictionary.Add( XName.Get(@"SkrivSystemInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivSystemInfo) );
			elementDictionary.Add( XName.Get(@"SkrivSystemInfoSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SkrivSystemInfoSvar) );
			// This starts the element group for another namespace. Several local names here, such
			// as Resept and Organisasjon, repeat earlier ones and rely on the namespace to stay
			// unique.
			elementDictionary.Add( XName.Get(@"Resept", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Resept) );
			elementDictionary.Add( XName.Get(@"Instituert", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Instituert) );
			elementDictionary.Add( XName.Get(@"Utlending", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Utlending) );
			elementDictionary.Add( XName.Get(@"EkspAnm", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.EkspAnm) );
			elementDictionary.Add( XName.Get(@"ReseptDokLegemiddel", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel) );
			elementDictionary.Add( XName.Get(@"LegemiddelUtenMt", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.LegemiddelUtenMt) );
			elementDictionary.Add( XName.Get(@"ReseptDokHandelsvare", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare) );
			elementDictionary.Add( XName.Get(@"Organisasjon", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Organisasjon) );
			elementDictionary.Add( XName.Get(@"Helseperson", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Helseperson) );
			elementDictionary.Add( XName.Get(@"EEA", @"http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.EEA) );
			// This starts the element group whose type entries were registered earlier in
			// BuildTypeDictionary under the same namespace.
			elementDictionary.Add( XName.Get(@"Forskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning) );
			elementDictionary.Add( XName.Get(@"AdministreringForskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning) );
			elementDictionary.Add( XName.Get(@"Refusjon", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon) );
			elementDictionary.Add( XName.Get(@"Dosering", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering) );
			elementDictionary.Add( XName.Get(@"Doseringsregel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Doseringsregel) );
			elementDictionary.Add( XName.Get(@"Infusjonshastighet", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Infusjonshastighet) );
			elementDictionary.Add( XName.Get(@"DoseFastTidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.DoseFastTidspunkt) );
			elementDictionary.Add( XName.Get(@"DoseEtterBehov", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.DoseEtterBehov) );
			elementDictionary.Add( XName.Get(@"FastDose", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.FastDose) );
			elementDictionary.Add( XName.Get(@"LegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare) );
			elementDictionary.Add( XName.Get(@"Preparatomtaleavsnitt", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Preparatomtaleavsnitt) );
			elementDictionary.Add( XName.Get(@"Legemiddelpakning", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning) );
			elementDictionary.Add( XName.Get(@"PrisVare", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare) );
			elementDictionary.Add( XName.Get(@"ProduktInfo", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfo) );
			elementDictionary.Add( XName.Get(@"Hjelpestoff", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Hjelpestoff) );
			elementDictionary.Add( XName.Get(@"Reseptgyldighet", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Reseptgyldighet) );
			elementDictionary.Add( XName.Get(@"Markedsforingsinfo", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Markedsforingsinfo) );
			elementDictionary.Add( XName.Get(@"PakningByttegruppe", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe) );
			elementDictionary.Add( XName.Get(@"Pakningsinfo", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo) );
			elementDictionary.Add( XName.Get(@"Pakningskomponent", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent) );
			elementDictionary.Add( XName.Get(@"PakningsinfoResept", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept) );
			elementDictionary.Add( XName.Get(@"Legemiddeldose", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose) );
			elementDictionary.Add( XName.Get(@"AdministreringLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel) );
			elementDictionary.Add( XName.Get(@"LegemiddelVirkestoff", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff) );
			// Virkestoff here is a different key from the one GetRootType reads, because the
			// namespace differs. It maps to a fully qualified class, not the unqualified one.
			elementDictionary.Add( XName.Get(@"Virkestoff", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff) );
			elementDictionary.Add( XName.Get(@"VirkestoffMedStyrke", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke) );
			elementDictionary.Add( XName.Get(@"SortertVirkestoffMedStyrke", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke) );
			elementDictionary.Add( XName.Get(@"MedForbMatr", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr) );
			elementDictionary.Add( XName.Get(@"BestanddelMatr", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelMatr) );
			elementDictionary.Add( XName.Get(@"Naringsmiddel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel) );
			elementDictionary.Add( XName.Get(@"ProduktInfoVare", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfoVare) );
			elementDictionary.Add( XName.Get(@"Leverandor", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor) );
			elementDictionary.Add( XName.Get(@"StyrkeFormStoff", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.StyrkeFormStoff) );
			elementDictionary.Add( XName.Get(@"Lenke", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke) );
			elementDictionary.Add( XName.Get(@"Legemiddelblanding", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding) );
			elementDictionary.Add( XName.Get(@"Styrke", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Styrke) );
			elementDictionary.Add( XName.Get(@"Utblanding", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Utblanding) );
			elementDictionary.Add( XName.Get(@"MengdeBestanddel", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.MengdeBestanddel) );
			// These are the element entries for the namespace whose type entries (Address, Ident,
			// CV and others) were registered in BuildTypeDictionary.
			elementDictionary.Add( XName.Get(@"MsgHead", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead) );
			elementDictionary.Add( XName.Get(@"MsgInfo", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.MsgInfo) );
			elementDictionary.Add( XName.Get(@"PatientReport", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.PatientReport) );
			elementDictionary.Add( XName.Get(@"Sender", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Sender) );
			elementDictionary.Add( XName.Get(@"OtherReceiver", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver) );
			elementDictionary.Add( XName.Get(@"Document", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Document) );
			elementDictionary.Add( XName.Get(@"RefDoc", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.RefDoc) );
			elementDictionary.Add( XName.Get(@"ConversationRef", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.ConversationRef) );
			elementDictionary.Add( XName.Get(@"Receiver", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Receiver) );
			elementDictionary.Add( XName.Get(@"Patient", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Patient) );
			elementDictionary.Add( XName.Get(@"Person", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Person) );
			elementDictionary.Add( XName.Get(@"Organisation", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Organisation) );
			elementDictionary.Add( XName.Get(@"HealthcareProfessional", @"http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.HealthcareProfessional) );
			// This entry sits outside its namespace group. Position has no effect on a Dictionary
			// lookup; only the uniqueness of the key matters.
			elementDictionary.Add( XName.Get(@"VarslingId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(VarslingId) );
			// REF is also a key in wrapperDictionary, mapped to URL, which is registered in
			// typeDictionary.
			elementDictionary.Add( XName.Get(@"REF", @"http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.REF) );
			// Brystprotese is also a key in wrapperDictionary, mapped to typeVare from
			// typeDictionary.
			elementDictionary.Add( XName.Get(@"Brystprotese", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese) );
// This group registers 24 signature elements. 21 of them also get a wrapper entry. DigestValue,
// KeyName and MgmtData have no wrapper entry and no matching type entry in this class.
elementDictionary.Add(XName.Get(@"Signature", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Signature));
elementDictionary.Add(XName.Get(@"SignatureValue", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue));
elementDictionary.Add(XName.Get(@"SignedInfo", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo));
elementDictionary.Add(XName.Get(@"CanonicalizationMethod", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod));
elementDictionary.Add(XName.Get(@"SignatureMethod", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod));
elementDictionary.Add(XName.Get(@"Reference", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Reference));
elementDictionary.Add(XName.Get(@"Transforms", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Transforms));
elementDictionary.Add(XName.Get(@"Transform", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Transform));
elementDictionary.Add(XName.Get(@"DigestMethod", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod));
// DigestValue is one of the three signature elements with no row in wrapperDictionary, so a
// wrapper lookup for its class finds nothing.
elementDictionary.Add(XName.Get(@"DigestValue", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestValue));
elementDictionary.Add(XName.Get(@"KeyInfo", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo));
// KeyName and MgmtData, like DigestValue, have no wrapper entry and no type entry in this class.
elementDictionary.Add(XName.Get(@"KeyName", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyName));
elementDictionary.Add(XName.Get(@"MgmtData", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.MgmtData));
elementDictionary.Add(XName.Get(@"KeyValue", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyValue));
elementDictionary.Add(XName.Get(@"RetrievalMethod", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod));
elementDictionary.Add(XName.Get(@"X509Data", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509Data));
elementDictionary.Add(XName.Get(@"PGPData", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.PGPData));
elementDictionary.Add(XName.Get(@"SPKIData", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SPKIData));
elementDictionary.Add(XName.Get(@"Object", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Object));
elementDictionary.Add(XName.Get(@"Manifest", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Manifest));
elementDictionary.Add(XName.Get(@"SignatureProperties", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties));
elementDictionary.Add(XName.Get(@"SignatureProperty", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty));
elementDictionary.Add(XName.Get(@"DSAKeyValue", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue));
// After this entry every element class the tables refer to is registered. Each wrapper key added
// next is already present here.
elementDictionary.Add(XName.Get(@"RSAKeyValue", @"http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue));
		}
		// Adds mappings between schema types and auxiliary wrapper types that will be substituted for a given global element. 
		private static void BuildWrapperDictionary() 
		{
			// The key is an element class and the value is a type class. For example, the REF
			// element class maps to URL, which typeDictionary registers under the same namespace
			// as REF.
			wrapperDictionary.Add( typeof(FM.Common.DataModel.Stds.REF), typeof(FM.Common.DataModel.Stds.URL) );
			// Brystprotese is the element class, and it maps to typeVare, whose qualified name is
			// registered in typeDictionary.
			wrapperDictionary.Add( typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeVare) );
		// From here on, each signature element class maps to the type class with the same name
		// plus Type. For example, Signature maps to SignatureType.
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Signature)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValueType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfoType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethodType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethodType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Reference)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.ReferenceType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Transforms)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.TransformsType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Transform)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.TransformType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethodType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfoType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyValue)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyValueType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethodType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509Data)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509DataType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.PGPData)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.PGPDataType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SPKIData)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.SPKIDataType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Object)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.ObjectType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Manifest)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.ManifestType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignaturePropertiesType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignaturePropertyType));
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValueType));
		// Keys must be unique within this table. Adding a second row for an element class that is
		// already present would throw in the static constructor.
		wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue)	, typeof(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValueType));
		}
		// Can be used to add new schemas to the Schemas property of the context. 
		protected internal static void AddSchemas(XmlSchemaSet schemas) 
		{
			// This reads the static field directly rather than going through the Schemas getter,
			// so it never triggers lazy creation. If neither the getter nor the setter has run
			// yet, the field is still null and null is passed to Add. When the field holds a set,
			// whatever schemas it contains are added into the caller's set. Being protected
			// internal, this method is callable from the same assembly or from derived classes.
			schemas.Add(schemaSet);
		}
		// Sets the root type of the schema when a default context instance is created. 
		public static Type GetRootType() 
		{
			// The name is rebuilt through XName.Get on every call and resolves to the same
			// atomized key added in BuildElementDictionary. The result is the unqualified
			// Virkestoff class, not the class registered under the same local name in the other
			// namespace. The indexer throws KeyNotFoundException if that entry is missing.
			return elementDictionary[XName.Get(@"Virkestoff", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")];
		}
	}
}
