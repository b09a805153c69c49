/*
 * Serializable set of ten boolean flags carried by PasientStatus next to KJEndringer. Each is
 * non-nullable, so all ten always appear and default to false. Member names mix lower- and
 * upper-case initials; since names become element names and members without an Order value are
 * sorted by name, renaming any of them changes both the element and its position.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "LokaleEndringer")]
	[DebuggerStepThrough()]
	public class LokaleEndringer
	{

		[DataMember]
		public Boolean manglerLIBsignering
		{
			get;
			set;
		}

		[DataMember]
		public Boolean importkladd
		{
			get;
			set;
		}

		[DataMember]
		public Boolean negativtsvarfraSLV
		{
			get;
			set;
		}

		[DataMember]
		public Boolean negativsvarfraHelfo
		{
			get;
			set;
		}

		[DataMember]
		public Boolean meldingklartilsignering
		{
			get;
			set;
		}

		[DataMember]
		public Boolean seponeringskladd
		{
			get;
			set;
		}

		[DataMember]
		public Boolean forskrivningskladd
		{
			get;
			set;
		}

		[DataMember]
		public Boolean Ikkehandterteforskrivninger
		{
			get;
			set;
		}

		[DataMember]
		public Boolean EndringMDpakking
		{
			get;
			set;
		}

		[DataMember]
		public Boolean M25oppmerksomhet
		{
			get;
			set;
		}

	}
}
