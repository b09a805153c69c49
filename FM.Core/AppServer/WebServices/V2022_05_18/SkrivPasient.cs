/*
 * Request extending typeForesporsel that writes a Pasient with an optional flag, a list of Resept,
 * a ReseptHistorikk and a list of CAVE, serialized in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "SkrivPasient")]
	[DebuggerStepThrough()]
	public class SkrivPasient : typeForesporsel
	{

		[DataMember(Order=0)]
		public Pasient Pasient
		{
			get;
			set;
		}
		
		/// <summary>
		/// Nullable, so leaving it unset sends nil instead of false.
		/// </summary>
		[DataMember(Order=1)]
		public Boolean? SkrivResepterTilVib
		{
			get;
			set;
		}

		[DataMember(Order=2)]
		public IList<Resept> Resept
		{
			get;
			set;
		}

		[DataMember(Order=3)]
		public ReseptHistorikk ReseptHistorikk
		{
			get;
			set;
		}

		[DataMember(Order=4)]
		public IList<CAVE> CAVE
		{
			get;
			set;
		}
	}
}
