/*
 * Wraps one XML element as a typed object whose properties read and write seven child elements on
 * the underlying XElement through the LINQ to XSD base class. Static metadata is built once in the
 * static constructor and shared by every instance through the IXMetaData members: a map from child
 * name to CLR type and an ordered sequence content model. The two repeating children, PrisVare and
 * BestanddelMatr, are exposed through list wrappers that each instance creates on first use and
 * caches. Save, Load and Parse pass the element to FmTypedServices. GetStrippedClone and
 * RemoveEmptyElementsAndElementsNotUsedInM1 trim children, on a clone or in place, by setting
 * single children to null and clearing lists.
 */
using System.Collections.Generic;
using System.Diagnostics;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{


    /// <summary>
    /// An object representing the following message fragment.
    ///&lt;xs:element xmlns:xs="http://www.w3.org/2001/XMLSchema" name="MedForbMatr" type="MedDatType">
    ///  &lt;xs:annotation>
    ///    &lt;xs:documentation>Type for medisinsk forbruksmateriell&lt;/xs:documentation>
    ///  &lt;/xs:annotation>
    ///&lt;/xs:element>
    ///
    /// </summary>
    public class MedForbMatr : XTypedElement, IXMetaData, IPrescribableObject, IPrescribableHandelsvare
    {
        /// <summary>
        /// Lets callers cast a plain XElement to this class. The conversion is delegated to
        /// FmTypedServices with the shared type manager.
        /// </summary>
        public static explicit operator MedForbMatr(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<MedForbMatr>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Per-instance cache for the PrisVare list wrapper. It stays null until the property
        /// getter first runs or a non-null list is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PrisVare> PrisVareField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<BestanddelMatr> BestanddelMatrField;
        /// <summary>
        /// Shared by all instances and filled once by the static constructor. It maps each child
        /// element name to the CLR type used for it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        static MedForbMatr()
        {
            // The dictionary must exist before BuildElementDictionary adds to it, or the Add calls
            // would throw a NullReferenceException inside the type initializer.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();





            // Lists the seven child names in sequence order: Nr, Navn, ProduktInfoVare,
            // Leverandor, PrisVare, Refusjon, BestanddelMatr. The base class reads this through
            // GetContentModel, so a new child must be added here, in BuildElementDictionary and as
            // a property, with the same name and namespace in all three.
            contentModel = new SequenceContentModelEntity
                (
                    new ContentModelEntity[]
                    {
                            new NamedContentModelEntity
                            (
                                System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")
                            ),
                            new NamedContentModelEntity
                            (
                                System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")
                            ),
                            new NamedContentModelEntity
                            (
                                System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")
                            ),
                            new NamedContentModelEntity
                            (
                                System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")
                            ),
                            new NamedContentModelEntity
                            (
                                System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")
                            ),
                            new NamedContentModelEntity
                            (
                                System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")
                            ),
                            new NamedContentModelEntity
                            (
                                System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")
                            )
                    }
                );
        }


        public

            MedForbMatr()
        {
        }

        public string Nr
        {
            get
            {
                // Reads the Nr child and parses its text with the built-in xs:string datatype. The
                // setter below must use the same name and datatype so that values round-trip.
                return FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), (System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }

            set
            {
                SetElement(System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, (System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
        }

        public string Navn
        {
            get
            {
                return FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), (System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }

            set
            {
                SetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, (System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
        }

        public ProduktInfoVare ProduktInfoVare
        {
            get
            {
                // GetElement returns the child XElement. The cast turns it into the typed class
                // through that class's explicit conversion.
                return (ProduktInfoVare)GetElement(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }

            set
            {
                SetElement(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public Leverandor Leverandor
        {
            get
            {
                return (Leverandor)GetElement(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }

            set
            {
                SetElement(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public IList<PrisVare> PrisVare
        {
            get
            {
                // The wrapper is built on the first read, so reading PrisVare on an instance with
                // no price children still returns a usable empty list rather than null.
                if ((PrisVareField == null))
                {
                    PrisVareField = new XTypedList<PrisVare>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return PrisVareField;
            }

            set
            {
                // Assigning null only drops the cached wrapper; this branch does not itself touch
                // the XML. The next read builds a new wrapper over the same parent and name.
                if ((value == null))
                {
                    PrisVareField = null;
                }
                else if ((PrisVareField == null))
                {
                    // With no cached wrapper yet, Initialize creates one bound to this element and
                    // seeded with the given items.
                    PrisVareField = XTypedList<PrisVare>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                else
                {
                    // With a wrapper already cached, it is kept and the new items are handed to
                    // FmTypedServices.SetList on that same wrapper.
                    FmTypedServices.SetList<PrisVare>(PrisVareField, value);
                }
            }
        }

        public Refusjon Refusjon
        {
            get
            {
                return (Refusjon)GetElement(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }

            set
            {
                SetElement(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public IList<BestanddelMatr> BestanddelMatr
        {
            get
            {
                if ((BestanddelMatrField == null))
                {
                    // Same lazy pattern as PrisVare: the wrapper is bound to this element and the
                    // BestanddelMatr child name, and it is cached in BestanddelMatrField.
                    BestanddelMatrField = new XTypedList<BestanddelMatr>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return BestanddelMatrField;
            }

            set
            {
                if ((value == null))
                {
                    BestanddelMatrField = null;
                }
                else if ((BestanddelMatrField == null))
                {
                    BestanddelMatrField = XTypedList<BestanddelMatr>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                else
                {
                    FmTypedServices.SetList<BestanddelMatr>(BestanddelMatrField, value);
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the static map built by BuildElementDictionary, so every instance
                // exposes the same dictionary object.
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                // The qualified name of this element itself, as opposed to the names of its
                // children.
                return System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Marks this class as coming from a global element declaration rather than from a
                // named type.
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves to the specified xml file.
        /// </summary>
        /// <param name="xmlFile">The XML file.</param>
        public    void Save(string xmlFile)
        {
            // Untyped is the underlying XElement, so what is written is the element tree as it
            // stands at the time of the call.
            FmTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves to the specified textwriter.
        /// </summary>
        /// <param name="tw">The textwriter.</param>
        public    void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves to the specified XML writer.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public    void Save(XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads the specified XML file.
        /// </summary>
        /// <param name="xmlFile">The XML file.</param>
        /// <returns>A <see cref="MedForbMatr"/> instance.</returns>
        /// <exception cref="System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="System.Xml.XmlException">Xml is invalid according to the XML schema. </exception>
        public new static MedForbMatr Load(string xmlFile)
        {
            // The new modifier hides the inherited static Load, so callers get a MedForbMatr
            // rather than the base type.
            return FmTypedServices.Load<MedForbMatr>(xmlFile);
        }

        /// <summary>
        /// Loads the specified XML source.
        /// </summary>
        /// <param name="xmlFile">The XML file.</param>
        /// <returns>A <see cref="MedForbMatr"/> instance.</returns>
        /// <exception cref="System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="System.Xml.XmlException">Xml is invalid according to the XML schema. </exception>
        public new static MedForbMatr Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<MedForbMatr>(xmlFile);
        }

        /// <summary>
        /// Parses the specified XML.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns>A <see cref="MedForbMatr"/> instance.</returns>
        /// <exception cref="System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="System.Xml.XmlException">Xml is invalid according to the XML schema. </exception>
        public new static MedForbMatr Parse(string xml)
        {
            // Parses from an in-memory string instead of a file or reader. The exceptions listed
            // above are the same as for the Load overloads.
            return FmTypedServices.Parse<MedForbMatr>(xml);
        }

        public override XTypedElement Clone()
        {
            // GetStrippedClone depends on this override and casts its result back to MedForbMatr.
            return FmTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a duplicate key. Because this runs from the static
            // constructor, a repeated name would make the whole type unusable through a
            // TypeInitializationException.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            // Complex children are registered with their generated classes, while Nr and Navn are
            // registered as string.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(ProduktInfoVare));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Leverandor));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PrisVare));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Refusjon));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(BestanddelMatr));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        #region Implementation of IPrescribableObject
        /// <summary>
        /// Explicit interface member that exposes the underlying XElement under the interface's
        /// spelling UnTyped.
        /// </summary>
        XElement IPrescribableObject.UnTyped => Untyped;
        #endregion

        /// <summary>
        /// Builds the trimmed copy from the object that Clone returns, not from this instance. Nr,
        /// Navn and BestanddelMatr are not touched and keep whatever Clone copied.
        /// </summary>
        public MedForbMatr GetStrippedClone()
        {
            var clone = ((MedForbMatr)Clone());
            // Each single child is set to null through its property setter, which passes null to
            // SetElement for that child name.
            clone.ProduktInfoVare = null;
            clone.Leverandor = null;
            // Reading PrisVare creates the list wrapper if needed. Clear then removes the price
            // elements from the clone's XML, so a later read of PrisVare yields an empty list.
            clone.PrisVare.Clear();
            // Refusjon is the last single child cleared. The clone is then returned already cast,
            // so callers need no further cast.
            clone.Refusjon = null;
            return clone;
        }

        /// <summary>
        /// Unlike GetStrippedClone, this changes the current instance in place. It also clears
        /// BestanddelMatr and rewrites Nr and Navn, leaving those two as the only children that may
        /// remain.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Reading the property creates the list wrapper if it is still null, so Clear is safe
            // to call even when no wrapper has been built yet.
            BestanddelMatr.Clear();
            Leverandor = null;
            // The current value is passed through GetStrippedValue and written back through the
            // setter, so Navn and Nr keep only what that helper returns.
            Navn = this.GetStrippedValue(Navn);
            Nr = this.GetStrippedValue(Nr);
            PrisVare.Clear();
            ProduktInfoVare = null;
            Refusjon = null;
        }
    }
}
