/*
 * Declares the data contracts of the documents M1, M5 and MV, which DataContractSerializer writes
 * in the prescriber service's types namespace. The three types are alike except for their contract
 * names.
 */
namespace FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types
{
    // The documents M1, M5 and MV of the prescriber web service, shaped like their neighbours (M9_7, M4_1, ...):
    // the message as one dokument.

    [System.Runtime.Serialization.DataContractAttribute(Name="M1", Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
    public class M1 : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        /// <summary>
        /// On read, DataContractSerializer puts any element it does not recognise here, and writes
        /// it back when the object is serialized again, so a round trip keeps it.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// The member is required and is not emitted when it holds the default, so serializing an
        /// M1 whose dokument is null throws rather than dropping the element. Reading an M1 without
        /// the element fails as well.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public object dokument { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="M5", Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
    public class M5 : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Same rule as M1.dokument.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public object dokument { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="MV", Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
    public class MV : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Same rule as M1.dokument.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public object dokument { get; set; }
    }
}
