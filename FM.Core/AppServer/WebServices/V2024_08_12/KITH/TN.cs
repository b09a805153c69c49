/*
 * Extends ED with REF, COMPN, IC, ICA and NULL members, and its constructor sets ICA to
 * TNICA.SHA1.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TN", Namespace="http://www.kith.no/xmlstds")]
    public class TN : ED
{

        /// <summary>
        /// The serializer writes base-class members first, so ED's MT and Text come before these
        /// members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL REF
    {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNCOMPN COMPN
    {
            get; set;
        }

        /// <summary>
        /// IC is a byte array, which the serializer writes as base64 text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] IC
    {
            get; set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNICA ICA
    {
            get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNNULL NULL
    {
            get; set;
        }

        /// <summary>
        /// The data contract serializer creates objects without running constructors. This default
        /// therefore only applies to instances built in code, and a deserialized TN without an ICA
        /// element keeps the enum's default value.
        /// </summary>
        public TN()
        {
            this.ICA = TNICA.SHA1;
        }
    }
}
