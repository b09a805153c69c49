/*
 * One side of a prescription diff, kept as display strings plus a reiteration count. RefusjonsText
 * and ReiterationsText build display text from those fields. Clone copies every data member into a
 * new instance.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class PrescriptionDiffVersion : IPrescriptionDiffVersion
    {
        /// <summary>
        /// Not a data member; it returns the shared instance used for localized labels.
        /// </summary>
        public I18NProperties I18N
        {
            get { return I18NProperties.Instance; }
        }

        [DataMember]
        public string NavnFormStyrke { get; set; }

        [DataMember]
        public string ATC { get; set; }

        [DataMember]
        public string Virkestoff { get; set; }

        [DataMember]
        public string PackageSize { get; set; }

        [DataMember]
        public string Dosing { get; set; }

        [DataMember]
        public string RefusjonHjemmel { get; set; }

        [DataMember]
        public string RefusjonsKode { get; set; }

        public string RefusjonsText
        {
            get
            {
                // Blank parts are skipped so no stray separator appears: hjemmel H with code K
                // gives "H, K", only K gives "K", and neither gives an empty string.
                List<string> specialRefData = new List<string>();
                if (!string.IsNullOrWhiteSpace(RefusjonHjemmel))
                {
                    specialRefData.Add(RefusjonHjemmel);
                }
                if (!string.IsNullOrWhiteSpace(RefusjonsKode))
                {
                    specialRefData.Add(RefusjonsKode);
                }
                return string.Join(", ", specialRefData);
            }
        }

        [DataMember]
        public int Reiterations { get; set; }

        public string ReiterationsText
        {
            // Puts the localized label before the count, e.g. "<label>: 3".
            get { return string.Format("{0}: {1}", I18N.S50Reit, Reiterations); }
        }

        public PrescriptionDiffVersion Clone()
        {
            // Every member is a string or an int, so the copy shares nothing mutable with the
            // source.
            return new PrescriptionDiffVersion
            {
                NavnFormStyrke = NavnFormStyrke,
                ATC = ATC,
                Virkestoff = Virkestoff,
                PackageSize = PackageSize,
                Dosing = Dosing,
                RefusjonHjemmel = RefusjonHjemmel,
                RefusjonsKode = RefusjonsKode,
                Reiterations = Reiterations
            };
        }
    }
}
