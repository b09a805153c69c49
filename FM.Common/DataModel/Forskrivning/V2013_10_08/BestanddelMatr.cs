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
    ///&lt;xs:element xmlns:xs="http://www.w3.org/2001/XMLSchema" name="BestanddelMatr" type="BestanddelMatrType">
    ///  &lt;xs:annotation>
    ///    &lt;xs:documentation>Type for visning av bestanddeler (ikke i bruk nå).&lt;/xs:documentation>
    ///  &lt;/xs:annotation>
    ///&lt;/xs:element>
    ///
    /// </summary>
    public class BestanddelMatr : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Wraps an existing XElement as a BestanddelMatr through the shared type manager, without
        /// reparsing any text.
        /// </summary>
        public static explicit operator BestanddelMatr(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<BestanddelMatr>(xe, LinqToXsdTypeManager.Instance);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Runs once per type and fills the shared name-to-type map and the Navn-then-Materiale
        /// sequence that every instance uses.
        /// </summary>
        static BestanddelMatr()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();





            // This sequence fixes the schema order of the children: Navn comes before Materiale.
            // Setting Materiale first still places it after an existing Navn, because element
            // placement follows this model.
            contentModel = new SequenceContentModelEntity
                (
                    new ContentModelEntity[]
                    {
                            new NamedContentModelEntity
                            (
                                System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")
                            ),
                            new NamedContentModelEntity
                            (
                                System.Xml.Linq.XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")
                            )
                    }
                );
        }


        public

            BestanddelMatr()
        {
        }

        public string Navn
        {
            get
            {
                // The value is read as an xs:string through the built-in schema datatype. An
                // element that is missing is passed on to ParseValue as a null element.
                return FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), (System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }

            set
            {
                // Writing a value goes through SetElement with the xs:string datatype, so the text
                // is stored as schema string content.
                SetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, (System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
        }

        public string Materiale
        {
            get
            {
                // Materiale is read the same way as Navn, as a plain xs:string.
                return FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), (System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }

            set
            {
                SetElement(System.Xml.Linq.XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, (System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified element name, BestanddelMatr in the 2013-10-08 prescription namespace, is
        /// the name under which this type is mapped.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves to the specified xml file.
        /// </summary>
        /// <param name="xmlFile">The XML file.</param>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves to the specified textwriter.
        /// </summary>
        /// <param name="tw">The textwriter.</param>
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves to the specified XML writer.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public void Save(XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads the specified XML file.
        /// </summary>
        /// <param name="xmlFile">The XML file.</param>
        /// <returns>A <see cref="BestanddelMatr"/> instance.</returns>
        /// <exception cref="System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="System.Xml.XmlException">Xml is invalid according to the XML schema. </exception>
        public new static BestanddelMatr Load(string xmlFile)
        {
            return FmTypedServices.Load<BestanddelMatr>(xmlFile);
        }

        /// <summary>
        /// Loads the specified XML source.
        /// </summary>
        /// <param name="xmlFile">The XML file.</param>
        /// <returns>A <see cref="BestanddelMatr"/> instance.</returns>
        /// <exception cref="System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="System.Xml.XmlException">Xml is invalid according to the XML schema. </exception>
        public new static BestanddelMatr Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<BestanddelMatr>(xmlFile);
        }

        /// <summary>
        /// Parses the specified XML.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns>A <see cref="BestanddelMatr"/> instance.</returns>
        /// <exception cref="System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="System.Xml.XmlException">Xml is invalid according to the XML schema. </exception>
        public new static BestanddelMatr Parse(string xml)
        {
            return FmTypedServices.Parse<BestanddelMatr>(xml);
        }

        /// <summary>
        /// Returns an independent copy typed as XTypedElement, which the caller has to cast back to
        /// BestanddelMatr.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Both children are registered as strings. Add throws on a repeated key, so each name may
        /// be listed only once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
