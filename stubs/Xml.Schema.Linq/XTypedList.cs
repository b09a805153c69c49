// Stand-in for an outside library (the LinqToXsd typed-XML runtime), which no package registry serves.
// Live lists over the repeated child elements of a typed element: reading and changing the list reads and changes the XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    /// <summary>The common part: the container and the name of the item elements.</summary>
    public abstract class XListBase<T> : IList<T>
    {
        protected readonly XTypedElement container;
        protected readonly XName itemXName;

        protected XListBase(XTypedElement container, XName itemXName)
        {
            this.container = container;
            this.itemXName = itemXName;
        }

        protected List<XElement> Elements
        {
            get { return container.Untyped.Elements(itemXName).ToList(); }
        }

        /// <summary>The item read from its element.</summary>
        protected abstract T Read(XElement element);

        /// <summary>A new element (not yet in the tree) that holds the item.</summary>
        protected abstract XElement Make(T item);

        /// <summary>The element of an item when it stands in this list, else null.</summary>
        protected abstract XElement Find(T item);

        public T this[int index]
        {
            get { return Read(Elements[index]); }
            set
            {
                XElement old = Elements[index];
                XElement made = Make(value);
                if (made != old)
                    old.ReplaceWith(made);
            }
        }

        public int Count
        {
            get { return container.Untyped.Elements(itemXName).Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            container.InsertChild(Make(item));
        }

        public void Insert(int index, T item)
        {
            List<XElement> elements = Elements;
            if (index < 0 || index > elements.Count)
                throw new ArgumentOutOfRangeException("index");
            if (index == elements.Count)
                Add(item);
            else
                elements[index].AddBeforeSelf(Make(item));
        }

        public void Clear()
        {
            foreach (XElement e in Elements)
                e.Remove();
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }

        public int IndexOf(T item)
        {
            XElement found = Find(item);
            return found == null ? -1 : Elements.IndexOf(found);
        }

        public bool Remove(T item)
        {
            XElement found = Find(item);
            if (found == null)
                return false;
            found.Remove();
            return true;
        }

        public void RemoveAt(int index)
        {
            Elements[index].Remove();
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (XElement e in Elements)
                array[arrayIndex++] = Read(e);
        }

        public IEnumerator<T> GetEnumerator()
        {
            foreach (XElement e in Elements)
                yield return Read(e);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A list of typed child elements.</summary>
    public class XTypedList<T> : XListBase<T> where T : XTypedElement
    {
        private readonly ILinqToXsdTypeManager typeManager;

        public XTypedList(XTypedElement container, XName itemXName)
            : this(container, null, itemXName)
        {
        }

        public XTypedList(XTypedElement container, ILinqToXsdTypeManager typeManager, XName itemXName)
            : base(container, itemXName)
        {
            this.typeManager = typeManager;
        }

        public static XTypedList<T> Initialize(XTypedElement container, IEnumerable<T> items, XName itemXName)
        {
            return Initialize(container, null, items, itemXName);
        }

        public static XTypedList<T> Initialize(XTypedElement container, ILinqToXsdTypeManager typeManager, IEnumerable<T> items, XName itemXName)
        {
            var list = new XTypedList<T>(container, typeManager, itemXName);
            XTypedServices.SetList(list, items.ToList());
            return list;
        }

        protected override T Read(XElement element)
        {
            return (T)XTypedServices.ToXTypedElement(typeof(T), element, typeManager);
        }

        protected override XElement Make(T item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            return XTypedElement.PrepareChild(item, itemXName);
        }

        protected override XElement Find(T item)
        {
            if (item == null)
                return null;
            XElement xe = item.Untyped;
            return xe.Parent == container.Untyped && xe.Name == itemXName ? xe : null;
        }
    }

    /// <summary>A list of child elements that each hold a simple value.</summary>
    public class XSimpleList<T> : XListBase<T>
    {
        private readonly XmlSchemaDatatype datatype;

        public XSimpleList(XTypedElement container, XmlSchemaDatatype datatype, XName itemXName)
            : base(container, itemXName)
        {
            this.datatype = datatype;
        }

        public static XSimpleList<T> Initialize(XTypedElement container, XmlSchemaDatatype datatype, IEnumerable<T> items, XName itemXName)
        {
            var list = new XSimpleList<T>(container, datatype, itemXName);
            XTypedServices.SetList(list, items.ToList());
            return list;
        }

        protected override T Read(XElement element)
        {
            return XTypedServices.ParseValue<T>(element, datatype);
        }

        protected override XElement Make(T item)
        {
            return new XElement(itemXName, XTypedServices.ToXmlString(item, datatype));
        }

        protected override XElement Find(T item)
        {
            return Elements.FirstOrDefault(e => EqualityComparer<T>.Default.Equals(Read(e), item));
        }
    }
}
