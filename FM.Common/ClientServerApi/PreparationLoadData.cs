/*
 * Sends a medication mixture over a data contract as XML: a private serialized XElement property
 * converts to and from the typed mixture, and the serialized Id is copied onto the mixture
 * whenever it is read.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
	[DataContract]
	public class PreparationLoadData
	{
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
					 : (DataModel.Forskrivning.V2013_10_08.Legemiddelblanding)value;
			}
		}

        private DataModel.Forskrivning.V2013_10_08.Legemiddelblanding legemiddelblanding;

		/// <summary>
		/// Legemiddelblanding XML. This field will not be serialized.
		/// </summary>
		public DataModel.Forskrivning.V2013_10_08.Legemiddelblanding Legemiddelblanding
		{
		    get
		    {
                // Keeps the mixture's Id equal to this Id, whichever of the two was set first.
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
