using FM.Common.DataModel.Viewer;
using FM.Common.DataModel;
namespace VALMEBEX.Common.DataModel.Viewer
{
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.Stds;
    using FM.Common.Framework.I18N;
    using FM.Common.Utilities.DoseConverter;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Alvitia.DoseConverter;

    /// <summary>
    /// Wraps XmlResepts with properties useful for WPF's databinding capabilities.
    /// </summary>
    public class LibViewer : ReseptViewerBase
    {

        private readonly I18NProperties i18N = I18NProperties.Instance;

        /// <summary>
        /// Initializes a new instance of the <see cref="LibViewer"/> class.
        /// </summary>
        /// <param name="item">The LIB item.</param>
        public LibViewer(VibItem item) : base(item) { }

        /// <summary>
        /// Gets a value indicating whether this instance is MERKEVARE.
        /// </summary>
        /// <value><c>true</c> if this instance is MERKEVARE; otherwise, <c>false</c>.</value>
        public bool IsMerkevare { get { return this.resept != null && this.resept.IsLib && this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null && this.IsFreeText == false; } }

        /// <summary>
        /// Gets a value indicating whether this instance is pakning.
        /// </summary>
        /// <value><c>true</c> if this instance is pakning; otherwise, <c>false</c>.</value>
        public bool IsPakning { get { return this.resept != null && this.resept.IsLib && this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null; } }

        /// <summary>
        /// Gets a value indicating whether the patient has reserved against guardian access.
        /// </summary>
        public bool GuardianAccessReservation
        {
            get
            {
                if (this.resept != null && this.resept.Vergeinnsynsreservasjon != null)
                    return this.resept.Vergeinnsynsreservasjon.Value;
                else
                    return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is virkestoff.
        /// </summary>
        /// <value><c>true</c> if this instance is virkestoff; otherwise, <c>false</c>.</value>
        public bool IsVirkestoff { get { return this.resept != null && this.resept.IsLib && this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null; } }

        /// <summary>
        /// Gets a value indicating whether this instance is preparation.
        /// </summary>
        /// <value><c>true</c> if this instance is preparation; otherwise, <c>false</c>.</value>
        public bool IsPreparation { get { return this.resept != null && this.resept.IsLib && this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding != null; } }

        /// <summary>
        /// Gets a value indicating whether this instance is a FreeText medication.
        /// </summary>
        /// <value><c>true</c> if this instance is FreeText; otherwise, <c>false</c>.</value>
        public bool IsFreeText { get { return this.vibItem.IsFreeTextMedicationPrescription; } }

        /// <summary>
        /// Gets the medicament's name, strength and dose, or package size.
        /// </summary>
        /// <value>The medicament's name and strength and dose, or package size.</value>
        public string NavnFormStyrke
        {
            get
            {
                // Free-text items read the brand-name node as well, so a free-text prescription is
                // expected to carry its text in LegemiddelMerkevare. IsMerkevare is false for free
                // text, so without the IsFreeText check here such an item would fall through to an
                // empty name.
                if (this.IsMerkevare || this.IsFreeText)
                {
                    // The branch order matters: brand name wins over package, package over
                    // substance, and a mixture (Legemiddelblanding) is reached only when none of
                    // the others are set.
                    return this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.NavnFormStyrke;
                }
                else if (this.IsPakning)
                {
                    return this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.NavnFormStyrke;
                }
                else if (this.IsVirkestoff)
                {
                    return this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.NavnFormStyrke;
                }
                else if (this.IsPreparation)
                {
                    return this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.Navn;
                }

                // An item with no recognised drug node, or with no resept, gets an empty string
                // rather than null, so bindings show a blank cell.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the ATC-code.
        /// ATC-code is the concatenated tring based on AtcCodesComplete, where codes are seperated by ','
        /// /// </summary>
        /// <value>The ATC code.</value>
        public string AtcCode
        {
            get
            {
                return string.Join(",", this.AtcCodesComplete);
            }
        }

        /// <summary>
        /// Gets the ATC-code.
        /// </summary>
        /// <value>The ATC code.</value>
        public IEnumerable<string> AtcCodesComplete
        {
            get
            {
                List<string> atcCodes = new List<string>();

                // Only one single-drug ATC code is taken, from the first kind that matches and has
                // an Atc. A kind with a null Atc falls through to the next kind instead of
                // stopping the chain.
                if ((this.IsMerkevare || this.IsFreeText) && this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Atc != null)
                {
                    atcCodes.Add(this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Atc.V);
                }
                else if (this.IsPakning && this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Atc != null)
                {
                    atcCodes.Add(this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Atc.V);
                }
                else if (this.IsVirkestoff && this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Atc != null)
                {
                    atcCodes.Add(this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Atc.V);
                }

                // Mixtures are checked on their own, not in the else chain, so their ingredient
                // codes are appended after any single-drug code. Ingredients that are null, have
                // no Legemiddel or have an empty Atc are skipped.
                if (this.IsPreparation)
                {
                    IEnumerable<string> additionalAtcCodes = this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.BestanddelLegemiddel
                        .Where(ingredient => ingredient != null && ingredient.Legemiddel != null && !string.IsNullOrEmpty(ingredient.Legemiddel.Atc))
                        .Select(ingredient => ingredient.Legemiddel.Atc);

                    atcCodes.AddRange(additionalAtcCodes);
                }

                // An item with no codes gives an empty list, never null. AtcCode then joins it to
                // an empty string.
                return atcCodes;
            }
        }

        /// <summary>
        /// Gets the Id.
        /// </summary>
        public string Id
        {
            get
            {
                // Free text is tested first because IsMerkevare excludes free text. A missing
                // FreeTextMedicationId gives an empty string.
                if (this.IsFreeText)
                {
                    return this.vibItem.PrescriptionProperties.FreeTextMedicationId == null ? string.Empty : this.vibItem.PrescriptionProperties.FreeTextMedicationId.Value.ToString();
                }
                if (this.IsMerkevare)
                {
                    return this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Id;
                }
                if (this.IsPakning)
                {
                    return this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Varenr;
                }
                if (this.IsVirkestoff)
                {
                    return this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Id;
                }
                if (this.IsPreparation)
                {
                    // Unlike the other kinds, a mixture with no PreparationId gives null here, not
                    // an empty string.
                    return this.vibItem.PrescriptionProperties.PreparationId?.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the treatment start date (Startet).
        /// </summary>
        public DateTime? Startet
        {
            get
            {
                // With no treatment start date, the prescription date (Forskrivningsdato) is shown
                // instead, so this value is filled whenever Forskrivningsdato is set.
                if (!this.vibItem.TreatmentStartDate.HasValue)
                {
                    return this.vibItem.Prescription.Forskrivningsdato;
                }

                return this.vibItem.TreatmentStartDate;
            }
        }

        /// <summary>
        /// Gets the Indication.
        /// </summary>
        /// <value>Indication</value>
        public string Indication
        {
            get { return vibItem.PrescriptionProperties.Indikasjon; }
        }

        /// <summary>
        /// Gets the area of use in upper case.
        /// </summary>
        /// <value>The area of use.</value>
        public string Bruksomrade
        {
            // ToUpper uses the current culture, so the result can differ between UI cultures for
            // the same text.
            get { return (resept != null && resept.ReseptDokLegemiddel != null && resept.ReseptDokLegemiddel.Forskrivning != null) ? resept.ReseptDokLegemiddel.Forskrivning.Bruksomrade?.ToUpper() : null; }
        }

        /// <summary>
        /// Gets the prescription usage of the prescription.
        /// </summary>
        public string Bruk
        {
            get
            {
                // Forskrivning itself is not null-guarded here, unlike ReseptDokLegemiddel. Only
                // the four known usage codes map to a letter; any other code gives an empty
                // string.
                if (this.resept?.ReseptDokLegemiddel?.Forskrivning.Bruk != null)
                {
                    CS use = this.resept.ReseptDokLegemiddel.Forskrivning.Bruk;
                    if (use == CodingSystems.Legemiddelbruk.Fast) { return "F"; }
                    if (use == CodingSystems.Legemiddelbruk.Kur) { return "K"; }
                    if (use == CodingSystems.Legemiddelbruk.VedBehov) { return "B"; }
                    if (use == CodingSystems.Legemiddelbruk.Vaksine) { return "V"; }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this resept is a vaccination.
        /// </summary>
        public bool IsVaccination
        {
            get { return this.resept.IsVaccine(); }
        }

        /// <summary>
        /// Gets a deep clone of the Legemiddel (LIB).
        /// </summary>
        /// <value>The legemiddel.</value>
        public ILegemiddel LegemiddelCopy
        {
            get
            {
                ILegemiddel drug = null;
                if (this.resept.Legemiddel != null)
                {
                    drug = this.resept.Legemiddel.Clone();
                }
                return drug;
            }
        }

        /// <summary>
        /// Gets a deep clone of the Preparation data.
        /// </summary>
        /// <value>The deep clone of Preparation.</value>
        public Legemiddelblanding PreparationCopy
        {
            get
            {
                Legemiddelblanding preparation = null;
                if (this.resept.ReseptDokLegemiddel != null && this.resept.ReseptDokLegemiddel.Forskrivning != null && this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding != null)
                {
                    preparation = this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.Clone() as Legemiddelblanding;
                }
                return preparation;
            }
        }

        #region Derived Mappings
        /// <summary>
        /// Maps the M1 value Bruk to human readable text.
        /// </summary>
        public string BrukText
        {
            get
            {
                if (this.resept != null && this.resept.ReseptDokLegemiddel != null && this.resept.ReseptDokLegemiddel.Forskrivning.Bruk != null)
                    return resept.ReseptDokLegemiddel.Forskrivning.Bruk.DN;

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the Reiterasjon.
        /// </summary>
        /// <value>The Reiterasjon.</value>
        public int Reiterasjon
        {
            get
            {
                if (this.resept == null || this.resept.ReseptDokLegemiddel == null)
                    return 0;

                return this.resept.ReseptDokLegemiddel.Reiterasjon;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has deliveries.
        /// </summary>
        /// <value><c>true</c> if this instance has deliveries; otherwise, <c>false</c>.</value>
        public bool HasDeliveries
        {
            get
            {
                return this.vibItem.HasDeliverySummary || this.vibItem.HasDeliveryInfo;
            }
        }

        /// <summary>
        /// Gets the delivery info.
        /// </summary>
        public IList<DeliverySummaryInfo> DeliverySummaries
        {
            get
            {
                return this.vibItem.DeliverySummaries;
            }
        }

        /// <summary>
        /// Gets a combined representation string of the current full reiteration pattern i.e. 16/no or 5/yes
        /// </summary>
        public string ReitUtl
        {
            // Example: Reiterasjon 16 and no deliveries gives "16/" followed by the localized "no"
            // text.
            get { return string.Format("{0}/{1}", this.Reiterasjon, this.HasDeliveries ? this.i18N.UiYes : this.i18N.UiNo); }
        }

        /// <summary>
        /// Gets the Refusjon KodeKVal STM information.
        /// </summary>
        public string RefusjonKode
        {
            get
            {
                string refKode = string.Empty;
                // The code from the prescription document wins. The item's own RefKode is used
                // only when the document code is missing or whitespace, and the result is always
                // trimmed.
                if (this.VibItem.Prescription.ReseptDokLegemiddel != null && this.VibItem.Prescription.ReseptDokLegemiddel.RefKode != null)
                {
                    refKode = this.VibItem.Prescription.ReseptDokLegemiddel.RefKode.V ?? string.Empty;
                }
                if (string.IsNullOrWhiteSpace(refKode) && this.VibItem.PrescriptionProperties.RefKode != null)
                {
                    refKode = this.VibItem.PrescriptionProperties.RefKode.V ?? string.Empty;
                }

                return refKode.Trim();
            }
        }

        /// <summary>
        /// Gets the Refusjon Hjmnael CS.
        /// </summary>
        public CodedValue Refusjonshjemmel
        {
            get { return this.VibItem.Prescription.ReseptDokLegemiddel.RefHjemmel; }
        }

        /// <summary>
        /// Gets all st_bestandel_legemiddel_virkestoff separated by comma, or else string.Empty.
        /// </summary>
        public string Virkestoff
        {
            get
            {
                if (this.vibItem.VirkestoffList == null)
                {
                    return string.Empty;
                }
                return string.Join(", ", this.vibItem.VirkestoffList.Select(x => x.Name));
            }
        }

        /// <summary>
        /// Gets the size of the package.
        /// </summary>
        public string PackageInformation
        {
            get
            {
                if (this.IsMerkevare || this.IsVirkestoff || this.IsPreparation || this.IsFreeText)
                {
                    // For non-package kinds, an explicit Mengde wins and is shown as value and
                    // unit. Otherwise the count and package amount are shown only when both exist,
                    // else an empty string.
                    return this.resept.ReseptDokLegemiddel.Mengde == null
                               ? (this.VibItem.PrescriptionProperties.AmountInPackages != null && this.resept.ReseptDokLegemiddel.Antall.HasValue
                                    ? this.resept.ReseptDokLegemiddel.Antall + " x " + this.VibItem.PrescriptionProperties.AmountInPackages.V + " " + this.VibItem.PrescriptionProperties.AmountInPackages.U
                                    : string.Empty)
                               : this.resept.ReseptDokLegemiddel.Mengde.V + " " + this.resept.ReseptDokLegemiddel.Mengde.U;
                }

                // From here on the item is treated as a package prescription, or as one with no
                // recognised drug kind.
                string uninterestingUnit = CodingSystemsHelper.GetInstance().PackageSizeUnit.NotSpecified.V;

                // When the package amount carries the "not specified" unit, the count and that
                // amount are shown as they are. Otherwise package info is formatted, preferring
                // Pakningsinfo, then PakningsinfoResept, and finally "1" with the not-specified
                // unit.
                return this.VibItem.PrescriptionProperties.AmountInPackages != null &&
                       this.VibItem.PrescriptionProperties.AmountInPackages.U == uninterestingUnit
                               ? this.resept.ReseptDokLegemiddel.Antall + " x " + this.VibItem.PrescriptionProperties.AmountInPackages.V + " " + this.VibItem.PrescriptionProperties.AmountInPackages.U
                               : this.resept.ReseptDokLegemiddel.Antall + " x " + (this.VibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Pakningsinfo.Any() ? PakningsInfoFormatter.AsString(this.VibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Pakningsinfo) :
                               this.VibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.PakningsinfoResept.Any() ? PakningsInfoFormatter.AsString(this.VibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.PakningsinfoResept) : "1 " + uninterestingUnit);
            }
        }

        /// <summary>
        /// Gets the dosing.
        /// </summary>
        public string Dosering
        {
            get
            {
                string dosering = null;

                if (this.resept?.ReseptDokLegemiddel?.Forskrivning != null)
                {
                    // Simple dosing text, when present, replaces structured dosing entirely, and
                    // the ForholdsRegel text is then not appended.
                    if (string.IsNullOrEmpty(this.resept.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel))
                    {
                        if (this.resept.ReseptDokLegemiddel.Forskrivning.Dosering is IList<Dosering> doseringer && doseringer.Any())
                        {
                            // Structured dosings are converted to a short dose text. If the
                            // converter does not return OK, a localized "see structured dosing"
                            // text is shown instead.
                            DssnKortdose dssnKortdose = new DoseConverter().GetDssnKortdose(doseringer.Select(x => x.ToDoseConverterDosering()).ToList());
                            dosering = dssnKortdose.DssnKortdoseResult == DssnKortdoseResult.OK ? dssnKortdose.Dssn : this.i18N.S01To05SeeStrukturedDosing;
                        }

                        // ForholdsRegel is appended on a new line only for items with a public M1
                        // document id. If there was no structured dosing, the result starts with
                        // the line break.
                        if (this.vibItem.PublicM1DocumentId.HasValue && !string.IsNullOrWhiteSpace(this.vibItem.ForholdsRegel))
                        {
                            dosering = $"{dosering}{Environment.NewLine}{this.vibItem.ForholdsRegel}";
                        }
                    }
                    else
                    {
                        dosering = this.resept.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
                    }
                }

                // Null when the resept or its Forskrivning is missing, or when there is neither
                // simple nor structured dosing and nothing is appended.
                return dosering;
            }
        }

        /// <summary>
        /// Gets the resept reservert for ekspedering av.
        /// </summary>
        public string ReseptReservertForEkspederingAv
        {
            get
            {
                return this.VibItem.DeliveryInfo == null ? null : this.VibItem.DeliveryInfo.ReservedForDeliveryBy;
            }
        }

        /// <summary>
        /// Gets the status SLV.
        /// </summary>
        public SlvApplicationStatus StatusSlv
        {
            get { return this.VibItem.SlvApplicationStatus; }
        }

        /// <summary>
        /// Gets the resept status.
        /// </summary>
        public string Status
        {
            get { return this.vibItem.PrescriptionType == null ? string.Empty : this.VibItem.PrescriptionType.V; }
        }

        /// <summary>
        /// Gets the Utleveringsdato.
        /// </summary>
        public DateTime? Utleveringsdato
        {
            get { return this.vibItem.LastDeliveryDate; }
        }

        /// <summary>
        /// Gets the VarerTil.
        /// </summary>
        public DateTime? VarerTil
        {
            get { return this.VibItem.PrescriptionProperties != null && this.VibItem.PrescriptionProperties.VarerTill.HasValue ? this.VibItem.PrescriptionProperties.VarerTill : null; }
        }

        /// <summary>
        /// Gets the brand name ID.
        /// </summary>
        /// <value>The brand name ID.</value>
        public string BrandNameId
        {
            get { return !this.IsMerkevare ? null : this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Id; }
        }

        /// <summary>
        /// Gets the amount.
        /// </summary>
        public double? Amount
        {
            get
            {
                if (this.IsPakning)
                {
                    // A missing count is treated as zero, and a zero count yields null instead of
                    // 0.
                    decimal antall = this.resept.ReseptDokLegemiddel.Antall.HasValue ? this.resept.ReseptDokLegemiddel.Antall.Value : 0.0m;
                    if (antall == decimal.Zero)
                    {
                        return null;
                    }
                    string pakningstr = this.Pakningsstr;
                    // The package size is read as factors split on 'X', case-insensitive. Example:
                    // count 2 and "10x5" gives 2 × 10 × 5 = 100. If any factor does not parse, the
                    // result is null.
                    string[] factors = !string.IsNullOrEmpty(pakningstr) ? pakningstr.ToUpper().Split('X') : null;
                    if (factors != null && factors.All(LibViewer.IsDouble))
                    {
                        double factor = factors.Aggregate(1.0, (current, value) => current * LibViewer.ParseDouble(value));
                        // The result is rounded to 2 decimals. Example: 3 × 0.333 = 0.999 becomes
                        // 1.
                        return Math.Round((double)antall * factor, 2);
                    }

                    return null;
                }

                // For non-package kinds, the amount comes only from Mengde.V, also rounded to 2
                // decimals.
                if (this.resept.ReseptDokLegemiddel.Mengde != null && this.resept.ReseptDokLegemiddel.Mengde.V != null)
                {
                    return Math.Round(this.resept.ReseptDokLegemiddel.Mengde.V.Value, 2);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the number of packages.
        /// </summary>
        /// <value>The number of packages.</value>
        public string PackageSize
        {
            get { return Convert.ToString(this.resept.ReseptDokLegemiddel.Antall); }
        }

        private static double ParseDouble(string value)
        {
            // Both '.' and ',' are mapped to the culture's decimal separator, so "2.5" and "2,5"
            // both parse as 2.5. This means a thousands separator cannot be read.
            var nb = CultureInfo.CreateSpecificCulture("nn-NO");
            string decimalSeparator = nb.NumberFormat.NumberDecimalSeparator;

            return double.Parse(value.Replace(".", decimalSeparator).Replace(",", decimalSeparator), nb);
        }

        private static bool IsDouble(string value)
        {
            // This must use the same normalisation as ParseDouble, so that every value this
            // accepts also parses there. NumberStyles.Any is wider than the default style
            // ParseDouble uses.
            var nb = CultureInfo.CreateSpecificCulture("nn-NO");
            string decimalSeparator = nb.NumberFormat.NumberDecimalSeparator;

            double result;
            return double.TryParse(value.Replace(".", decimalSeparator).Replace(",", decimalSeparator), NumberStyles.Any, nb, out result);
        }

        /// <summary>
        /// Gets the AmountUnit.
        /// </summary>
        /// <value>The amount.</value>
        public string AmountUnit
        {
            get
            {
                if (this.IsPakning)
                {
                    // A unit is given only when exactly one package-info entry exists. With
                    // several entries, or none, the unit is null.
                    if (this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Pakningsinfo.Count == 1)
                    {
                        Pakningsinfo packageinfo = this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Pakningsinfo.First();
                        return packageinfo.EnhetPakning == null ? null : packageinfo.EnhetPakning.V;
                    }

                    if (this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.PakningsinfoResept.Count == 1)
                    {
                        PakningsinfoResept packageinfo = this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.PakningsinfoResept.First();
                        return packageinfo.EnhetPakning == null ? null : packageinfo.EnhetPakning.V;
                    }

                    return null;
                }

                return this.resept.ReseptDokLegemiddel.Mengde == null ? null : this.resept.ReseptDokLegemiddel.Mengde.U;
            }
        }

        /// <summary>
        /// Gets the creation date/time of the prescription.
        /// </summary>
        /// <value>The Forskrivningsdato.</value>
        public DateTime CreateDate
        {
            get { return this.vibItem.Prescription.Forskrivningsdato; }
        }

        /// <summary>
        /// Gets the Dssn.
        /// </summary>
        public string Dssn
        {
            get { return this.VibItem.PrescriptionProperties == null ? null : this.VibItem.PrescriptionProperties.Dssn; }
        }

        /// <summary>
        /// Gets the DssnWithForholdsRegel.
        /// </summary>
        public string DssnWithForholdsRegel
        {
            get { return this.VibItem.DssnWithForholdsRegel; }
        }

        /// <summary>
        /// Gets the ForholdsRegel.
        /// </summary>
        public string ForholdsRegel
        {
            get { return this.vibItem.ForholdsRegel; }
        }

        /// <summary>
        /// Gets the ShortDosing.
        /// </summary>
        public string ShortDosing
        {
            get { return this.VibItem.PrescriptionProperties == null || this.VibItem.PrescriptionProperties.ShortDosing == null ? null : this.VibItem.PrescriptionProperties.ShortDosing.DN; }
        }

        /// <summary>
        /// Gets the pakningsstr.
        /// </summary>
        public string Pakningsstr
        {
            get
            {
                if (this.IsPakning)
                {
                    // This applies the same single-entry rule as AmountUnit. With several entries,
                    // an empty string is returned and Amount then yields null.
                    if (this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Pakningsinfo.Count == 1)
                    {
                        return this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Pakningsinfo.First().Pakningsstr;
                    }
                    if (this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.PakningsinfoResept.Count == 1)
                    {
                        return this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.PakningsinfoResept.First().Pakningsstr;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the prescription can be generic substitutable.
        /// </summary>
        public bool CanGenericSubstitute
        {
            get
            {
                // Substitution is allowed unless the prescriber's reservation is set to the True
                // code. A missing document or a missing flag both count as allowed.
                return this.VibItem.Prescription.ReseptDokLegemiddel?.BytteresRekvirent == null || this.VibItem.Prescription.ReseptDokLegemiddel.BytteresRekvirent.V != CodingSystems.Boolean.True.V;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has reseptdata utenfor meldingstjenesten.
        /// </summary>
        public bool HasLegemiddelUtenMt
        {
            get
            {
                return this.resept.ReseptDokLegemiddel?.LegemiddelUtenMt != null;
            }
        }

        /// <summary>
        /// Gets the prescription group.
        /// </summary>
        public CodedString PrescriptionGroup
        {
            get
            {
                if (this.IsMerkevare)
                {
                    return this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Reseptgruppe;
                }
                if (this.IsPakning)
                {
                    return this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Reseptgruppe;
                }
                if (this.IsVirkestoff)
                {
                    return this.resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Reseptgruppe;
                }
                if (this.IsPreparation)
                {
                    // The prescription group for a mixture is derived by GetReseptgruppe, not read
                    // from a stored field as for the other kinds.
                    return this.resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.GetReseptgruppe();
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the status of the prescription.
        /// </summary>
        public CodedString ReseptStatus
        {
            get { return this.VibItem.ReseptStatus; }
        }

        /// <summary>
        ///  Gets the Organization Name.
        /// </summary>
        public string OrganizationName
        {
            get
            {
                // Each link in the sender chain is checked, so any missing part gives null instead
                // of throwing.
                if (this.VibItem.M1ConvertedClone == null || this.VibItem.M1ConvertedClone.MsgInfo == null || this.VibItem.M1ConvertedClone.MsgInfo.Sender == null ||
                    this.VibItem.M1ConvertedClone.MsgInfo.Sender.Organisation == null)
                {
                    return null;
                }

                return this.VibItem.M1ConvertedClone.MsgInfo.Sender.Organisation.OrganisationName;
            }
        }

        #endregion
    }
}
