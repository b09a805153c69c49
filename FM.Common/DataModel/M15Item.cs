/*
 * Serializes a SvarSLV document through its XML form, because the contract carries the private
 * XElement property and not the typed object.
 */
namespace FM.Common.DataModel
{
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using M15.V2006_07_01;

    [DataContract]
    public class M15Item
    {
        /// <summary>
        /// The getter hands out the typed object's underlying element; the setter converts an
        /// incoming element back, keeping null as null.
        /// </summary>
        [DataMember]
        private XElement SvarSlvXml
        {
            get { return this.SvarSlv?.Untyped; }
            set { this.SvarSlv = (value == null) ? null : (SvarSLV)value; }
        }

        public SvarSLV SvarSlv { get; set; }
    }
}
