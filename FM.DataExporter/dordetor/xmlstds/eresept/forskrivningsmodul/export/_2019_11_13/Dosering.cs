/*
 * Copies a dosing record from the common forskrivning data model into this export Dosering type
 * field by field, rebuilding nested objects and lists as their export counterparts.
 */
using System.Linq;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
	public partial class Dosering
	{
		/// <summary>
		/// The source and result share property names but are separate types, so every field has to
		/// be mapped by hand.
		/// </summary>
		public static Dosering FromDosering(FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering dosering)
		{
			// A null source gives a null result, so optional dosing can be passed straight
			// through.
			if (dosering == null) return null;

			// Each nested object is created only when its source is non-null, and ?. keeps an
			// absent list null rather than empty. Coded values, including every FasteUkedager
			// entry, go through CS.FromCodedString and quantities through PQ.FromPQ.
			return new Dosering
			{
				Starttidspunkt = dosering.Starttidspunkt == null ? null : new TS
				{
					V = dosering.Starttidspunkt.V,
				},
				Sluttidspunkt = dosering.Sluttidspunkt == null ? null : new TS
				{
					V = dosering.Sluttidspunkt.V,
				},
				Doseringsregel = dosering.Doseringsregel == null ? null : new Doseringsregel
				{
					DoseresEtter = CS.FromCodedString(dosering.Doseringsregel.DoseresEtter),
					Merknad = dosering.Doseringsregel.Merknad,
				},
				DoseFastTidspunkt = dosering.DoseFastTidspunkt?.Select(x => new DoseFastTidspunkt
				{
					Mengde = PQ.FromPQ(x.Mengde),
					Intervall = PQ.FromPQ(x.Intervall),
					Infusjonshastighet = x.Infusjonshastighet == null ? null : new Infusjonshastighet
					{
						Tidsenhet = CS.FromCodedString(x.Infusjonshastighet.Tidsenhet),
						Volum = PQ.FromPQ(x.Infusjonshastighet.Volum),
					},
					Klokkeslett = x.Klokkeslett,
					Tidsomrade = CS.FromCodedString(x.Tidsomrade),
					GisEksakt = x.GisEksakt,
					FastDose = x.FastDose == null ? null : new FastDose
					{
						FasteUkedager = x.FastDose.FasteUkedager?.Select(y => CS.FromCodedString(y)).ToList(),
						DagerPa = x.FastDose.DagerPa,
						DagerAv = x.FastDose.DagerAv,
					}
				}).ToList(),
				DoseEtterBehov = dosering.DoseEtterBehov?.Select(x => new DoseEtterBehov()
				{
					Mengde = PQ.FromPQ(x.Mengde),
					Intervall = PQ.FromPQ(x.Intervall),
					Infusjonshastighet = x.Infusjonshastighet == null ? null : new Infusjonshastighet
					{
						Tidsenhet = CS.FromCodedString(x.Infusjonshastighet.Tidsenhet),
						Volum = PQ.FromPQ(x.Infusjonshastighet.Volum),
					},
					DoseDognMaks =  PQ.FromPQ(x.DoseDognMaks),
					DoseTidsromMaks = PQ.FromPQ(x.DoseTidsromMaks),
					Tidsrom = PQ.FromPQ(x.Tidsrom),
					DoseIntervallMin = PQ.FromPQ(x.DoseIntervallMin),
				}).ToList(),
			};
		}
	}
}
