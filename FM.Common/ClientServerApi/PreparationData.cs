/*
 * Data contract carrying a preparation's name, instructions and item list, which the constructor
 * starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01;

namespace FM.Common.ClientServerApi
{
    [DataContract]
	public class PreparationData
	{
		[DataMember]
        public string Name { get; set; }
		[DataMember]
        public string Instructions { get; set; }
		[DataMember]
        public List<IPreparationItem> Items { get; set; }

        /// <summary>
        /// Data contract deserialization skips this constructor, so Items then comes only from the
        /// serialized data.
        /// </summary>
        public PreparationData()
        {
            Items = new List<IPreparationItem>();
        }
    }
}
