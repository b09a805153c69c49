/*
 * Serializes an AppRec document through its XML form, because the contract carries the private
 * XElement property and not the typed object.
 */
namespace FM.Common.DataModel
{
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using AppRec.V2004_11_20;

    [DataContract]
    public class M1RfError
    {
        /// <summary>
        /// The getter hands out the typed object's underlying element; the setter converts an
        /// incoming element back, keeping null as null.
        /// </summary>
        [DataMember]
        private XElement AppRecXml
        {
            get { return this.AppRec?.Untyped; }
            set { this.AppRec = (value == null) ? null : (AppRec.V2004_11_20.AppRec)value; }
        }

        public AppRec.V2004_11_20.AppRec AppRec { get; set; }
    }
}
