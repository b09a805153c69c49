using System;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
	[DataContract]
	public class PreparationLoadData
	{
		/// <summary>
		/// Only this XML form crosses the wire; it round-trips through the typed
		/// Legemiddelblanding, and null stays null both ways.
		/// </summary>
		[DataMember]
		private XElement LegemiddelBlandingXml
		{
			get
			{
				return Legemiddelblanding != null
					 ? Legemiddelblanding.Untyped
					 : null;
			}
			set
			{
				Legemiddelblanding = value == null
					 ? null
					 : (DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding)value;
			}
		}

        private DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding legemiddelblanding;

		/// <summary>
		/// Legemiddelblanding XML. This field will not be serialized.
		/// </summary>
		public DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding Legemiddelblanding
		{
		    // Each read stamps the contract's Id onto the mixture, so the Id property always wins
		    // over any id inside the XML.
		    get
		    {
                if (legemiddelblanding != null)
                    legemiddelblanding.Id = Id;
                return legemiddelblanding;
            }
		    set
		    {
                legemiddelblanding = value;
		    }
		}

        [DataMember]
        public Guid Id { get; set; }
	}
}
