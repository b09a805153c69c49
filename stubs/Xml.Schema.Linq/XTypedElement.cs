// Stand-in for an outside library (the LinqToXsd typed-XML runtime), which no package registry serves.
// The base of every generated schema class: it wraps one XElement and reads and writes its children and attributes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Xml.Schema.Linq
{
    public class XTypedElement : IXMetaData, IXmlSerializable
    {
        private static readonly ConcurrentDictionary<Type, Dictionary<XName, int>> orderCache =
            new ConcurrentDictionary<Type, Dictionary<XName, int>>();

        private XElement xElement;

        public XTypedElement()
        {
        }

        public XTypedElement(XElement xe)
        {
            Untyped = xe;
        }

        /// <summary>The XML this object reads and writes. Made on first use, named by the class's schema name.</summary>
        public virtual XElement Untyped
        {
            get
            {
                if (xElement == null)
                {
                    xElement = new XElement(((IXMetaData)this).SchemaName);
                    xElement.AddAnnotation(this);
                }
                return xElement;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                XTypedElement current = value.Annotation<XTypedElement>();
                if (current != this)
                {
                    // An element wrapper and its content share one XElement; the wrapper keeps the annotation.
                    bool wrapperOfThis = current != null && ReferenceEquals(((IXMetaData)current).Content, this);
                    if (!wrapperOfThis)
                    {
                        value.RemoveAnnotations<XTypedElement>();
                        value.AddAnnotation(this);
                    }
                }
                xElement = value;
            }
        }

        public virtual XTypedElement Clone()
        {
            XTypedElement clone = (XTypedElement)Activator.CreateInstance(GetType(), true);
            clone.Untyped = new XElement(Untyped);
            return clone;
        }

        public override string ToString()
        {
            return Untyped.ToString();
        }

        // ---- children ----

        public XElement GetElement(XName name)
        {
            return Untyped.Element(name);
        }

        public IEnumerable<XElement> GetElements(XName name)
        {
            return Untyped.Elements(name);
        }

        /// <summary>Sets (or with null removes) the child element of this name to a typed element.</summary>
        public void SetElement(XName name, object value)
        {
            XTypedElement typed = value as XTypedElement;
            if (typed != null)
            {
                XElement child = PrepareChild(typed, name);
                XElement existing = Untyped.Element(name);
                if (existing == child)
                    return;
                if (existing != null)
                    existing.ReplaceWith(child);
                else
                    InsertChild(child);
                return;
            }
            XElement xe = value as XElement;
            if (xe != null)
            {
                XElement child = xe.Parent != null || xe.Document != null ? new XElement(xe) : xe;
                child.Name = name;
                XElement existing = Untyped.Element(name);
                if (existing != null)
                    existing.ReplaceWith(child);
                else
                    InsertChild(child);
                return;
            }
            SetElement(name, value, (XmlSchemaDatatype)null);
        }

        /// <summary>Sets (or with null removes) the child element of this name to a simple value.</summary>
        public void SetElement(XName name, object value, XmlSchemaDatatype datatype)
        {
            XElement existing = Untyped.Element(name);
            if (value == null)
            {
                if (existing != null)
                    existing.Remove();
                return;
            }
            string text = XTypedServices.ToXmlString(value, datatype);
            if (existing != null)
                existing.Value = text;
            else
                InsertChild(new XElement(name, text));
        }

        public void SetElementWithValidation(XName name, object value, string propertyName, SimpleTypeValidator typeDef)
        {
            if (value != null)
                typeDef.CheckValue(value, propertyName);
            SetElement(name, value, typeDef.DataType);
        }

        public XAttribute Attribute(XName name)
        {
            return Untyped.Attribute(name);
        }

        /// <summary>Sets (or with null removes) an attribute.</summary>
        public void SetAttribute(XName name, object value, XmlSchemaDatatype datatype)
        {
            Untyped.SetAttributeValue(name, value == null ? null : XTypedServices.ToXmlString(value, datatype));
        }

        public void SetAttributeWithValidation(XName name, object value, string propertyName, SimpleTypeValidator typeDef)
        {
            if (value != null)
                typeDef.CheckValue(value, propertyName);
            SetAttribute(name, value, typeDef.DataType);
        }

        /// <summary>Sets the text content (simple content) of this element.</summary>
        public void SetValue(object value, XmlSchemaDatatype datatype)
        {
            Untyped.Value = value == null ? string.Empty : XTypedServices.ToXmlString(value, datatype);
        }

        public void SetValueWithValidation(object value, string propertyName, SimpleTypeValidator typeDef)
        {
            if (value != null)
                typeDef.CheckValue(value, propertyName);
            SetValue(value, typeDef.DataType);
        }

        /// <summary>The children that the wildcard allows and that are no named child of this type.</summary>
        public IEnumerable<XElement> GetWildCards(WildCard wildCard)
        {
            Dictionary<XName, Type> named = ((IXMetaData)this).LocalElementsDictionary;
            return Untyped.Elements().Where(e => (named == null || !named.ContainsKey(e.Name)) && wildCard.Allows(e.Name));
        }

        // ---- placing children in the order of the content model ----

        /// <summary>The element of a typed value, named for its place here; copied when it already stands elsewhere.</summary>
        internal static XElement PrepareChild(XTypedElement typed, XName name)
        {
            XElement child = typed.Untyped;
            if (child.Parent != null || child.Document != null)
                child = new XElement(child);
            child.Name = name;
            return child;
        }

        /// <summary>Adds a child where the content model puts it: after every child that comes before or with it
        /// and before the first that comes after it. With no content model it goes after its namesakes, or last.</summary>
        internal void InsertChild(XElement child)
        {
            Dictionary<XName, int> order = GetOrder();
            int rank;
            if (order != null && order.TryGetValue(child.Name, out rank))
            {
                foreach (XElement e in Untyped.Elements())
                {
                    int other;
                    if (order.TryGetValue(e.Name, out other) && other > rank)
                    {
                        e.AddBeforeSelf(child);
                        return;
                    }
                }
                Untyped.Add(child);
                return;
            }
            XElement lastNamesake = Untyped.Elements(child.Name).LastOrDefault();
            if (lastNamesake != null)
                lastNamesake.AddAfterSelf(child);
            else
                Untyped.Add(child);
        }

        private Dictionary<XName, int> GetOrder()
        {
            IXMetaData meta = this;
            XTypedElement content = meta.Content;
            if (content != null && content != this)
                meta = content;
            Type key = meta.GetType();
            Dictionary<XName, int> order;
            if (orderCache.TryGetValue(key, out order))
                return order;
            List<XName> names = null;
            ContentModelEntity model = meta.GetContentModel();
            if (model != null && model != ContentModelEntity.Default)
            {
                names = new List<XName>();
                model.CollectNames(names);
            }
            else
            {
                FSM fsm = meta.GetValidationStates();
                if (fsm != null)
                    names = fsm.NamesInOrder();
            }
            if (names != null && names.Count > 0)
            {
                order = new Dictionary<XName, int>();
                for (int i = 0; i < names.Count; i++)
                    order[names[i]] = i;
            }
            orderCache[key] = order;
            return order;
        }

        // ---- IXmlSerializable: the XmlSerializer (and WCF) write and read the wrapped element ----

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reads the element the reader stands on into this object (its name, attributes and content).</summary>
        public void ReadXml(XmlReader reader)
        {
            Untyped = (XElement)XNode.ReadFrom(reader);
        }

        /// <summary>Writes the attributes and content of the wrapped element; the serializer writes the element itself.</summary>
        public void WriteXml(XmlWriter writer)
        {
            XElement xe = Untyped;
            foreach (XAttribute attribute in xe.Attributes())
            {
                if (!attribute.IsNamespaceDeclaration)
                    writer.WriteAttributeString(attribute.Name.LocalName, attribute.Name.NamespaceName, attribute.Value);
            }
            foreach (XNode node in xe.Nodes())
                node.WriteTo(writer);
        }

        // ---- IXMetaData defaults (generated classes re-implement what they know) ----

        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return XTypedServices.EmptyDictionary; }
        }

        XTypedElement IXMetaData.Content
        {
            get { return this; }
        }

        XName IXMetaData.SchemaName
        {
            get { return XName.Get(GetType().Name); }
        }

        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.None; }
        }

        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return null; }
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }

        FSM IXMetaData.GetValidationStates()
        {
            return null;
        }
    }
}
