// Stand-in for an outside library (the LinqToXsd typed-XML runtime), which no package registry serves.
// Written from the calls the generated schema classes make; only those members are here.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    /// <summary>Where a generated class comes from. The generated classes name these members.</summary>
    public enum SchemaOrigin
    {
        None,
        Fragment,
        Element,
        Local,
        Global,
        Xsd,
        XSD,
        XSD_Root,
        Annotation,
        CLR,
        ClrAssembly,
        ClrAttribute,
        CompleteTypeGraph,
        Composition,
        CreateFromLinq,
        CurrentSchema,
        CustomizedClassSourceCode,
        DefaultSchema,
        Document,
        DocumentElement,
        ElementInSchemaFile,
        EresAllHead,
        FileSchemaSet,
        FmData,
        FromLinqToXsd,
        FromSchema,
        FromType,
        Ftf,
        GeneratedCode,
        GlobalElement,
        GlobalType,
        ImportSchema,
        Imported,
        ImportedSchema,
        InputSchema,
        Library,
        Linq,
        LinqToXsd,
        LocalElement,
        LocalSchema,
        LocalSchemaLinqToXsd,
        LocalType,
        LocalUse,
        NamedComplexType,
        NativelyGenerated,
        Partical,
        ROOT,
        RuntimeGenerated,
        Schema,
        Text,
        ToolCreated,
        TypeInschemaFile,
        TypedLinq,
        Unknown,
        UserDefined,
        XMLSchema,
        XSDefault,
        XmlDsig,
        XmlSchema,
        XmlSchemaLanguage,
        XsdGeneratedSource,
        XsdInference,
    }

    /// <summary>Names the schema element or type a class stands for.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false)]
    public sealed class SchemaNameAttribute : Attribute
    {
        public SchemaNameAttribute(string name, string ns)
        {
            Name = XName.Get(name, ns ?? string.Empty);
        }

        public XName Name { get; private set; }
    }

    /// <summary>Tells the origin of a generated class.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false)]
    public sealed class SchemaOriginAttribute : Attribute
    {
        public SchemaOriginAttribute(SchemaOrigin origin)
        {
            Origin = origin;
        }

        public SchemaOrigin Origin { get; private set; }
    }

    /// <summary>Names the static method that gives a class's schema (kept as metadata only).</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class XmlSchemaProviderAttribute : Attribute
    {
        public XmlSchemaProviderAttribute(string methodName)
        {
            MethodName = methodName;
        }

        public string MethodName { get; private set; }

        public bool IsAny { get; set; }
    }

    /// <summary>Maps the global element and type names of a set of schemas to the generated classes.</summary>
    public interface ILinqToXsdTypeManager
    {
        XmlSchemaSet Schemas { get; set; }

        Dictionary<XName, Type> GlobalTypeDictionary { get; }

        Dictionary<XName, Type> GlobalElementDictionary { get; }

        Dictionary<Type, Type> RootContentTypeMapping { get; }
    }

    /// <summary>What a typed element tells about itself: its name, children, content model and type manager.</summary>
    public interface IXMetaData
    {
        Dictionary<XName, Type> LocalElementsDictionary { get; }

        XTypedElement Content { get; }

        XName SchemaName { get; }

        SchemaOrigin TypeOrigin { get; }

        ILinqToXsdTypeManager TypeManager { get; }

        ContentModelEntity GetContentModel();

        FSM GetValidationStates();
    }

    /// <summary>Thrown when a document or a value does not fit the typed classes.</summary>
    [Serializable]
    public class LinqToXsdException : Exception
    {
        public LinqToXsdException()
        {
        }

        public LinqToXsdException(string message)
            : base(message)
        {
        }

        public LinqToXsdException(string propertyName, string reason)
            : base("Value for property '" + propertyName + "' is not valid: " + reason)
        {
        }

        public LinqToXsdException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
