/*
 * Converts free-text medication records between three shapes: the client data object, the stored
 * entity, and the prescription-side FreeTextMedication. ConvertToEntity and
 * ConvertToFreeTextMedicationData copy fields one to one in opposite directions. They rename a few
 * fields (AtcCode/Atc, IsActive/Active, ActiveIngredientId/ActiveIngredientRefId) and turn blank
 * strength-denominator fields into null. ConvertToFreeTextMedication builds a LegemiddelMerkevare
 * whose NavnFormStyrke text is composed from name, strength and form, and resolves coded values
 * through the injected coding systems and static code lists. The handler compares that composed
 * text to find stored medications matching a prescription, so its format is part of that lookup.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using System;
using System.Linq;
using FM.Common.DataModel.Stds;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Medication
{
    public class FreeTextMedicationConverter : IFreeTextMedicationConverter
    {
        /// <summary>
        /// Supplies the ATC code list and the form code system OID used by
        /// ConvertToFreeTextMedication.
        /// </summary>
        private readonly ICodingSystems codingSystems;

        public FreeTextMedicationConverter(ICodingSystems codingSystems)
        {
            this.codingSystems = codingSystems;
        }

        public FreeTextMedicationEntity ConvertToEntity(FreeTextMedicationData data)
        {
            // A missing Id becomes Guid.Empty. Whitespace-only denominator fields are stored as
            // null, so blank and absent values read back the same way.
            return new FreeTextMedicationEntity
            {
                Id = data.Id ?? Guid.Empty,
                Amount = data.Amount,
                AmountUnit = data.AmountUnit,
                ActiveIngredient = data.ActiveIngredient,
                ActiveIngredientRefId = data.ActiveIngredientId,
                Atc = data.AtcCode,
                Group = data.Group,
                Indication = data.Indication,
                Name = data.Name,
                Producer = data.Producer,
                SimplifiedDosing = data.SimplifiedDosing,
                Strength = data.Strength,
                StrengthUnit = data.StrengthUnit,
                StrengthUnitCode = data.StrengthUnitCode,
                StrengthDenominator = string.IsNullOrWhiteSpace(data.StrengthDenominator) ? null : data.StrengthDenominator,
                StrengthDenominatorUnit = string.IsNullOrWhiteSpace(data.StrengthDenominatorUnit) ? null : data.StrengthDenominatorUnit,
                StrengthDenominatorUnitCode = string.IsNullOrWhiteSpace(data.StrengthDenominatorUnitCode) ? null : data.StrengthDenominatorUnitCode,
                AmountUnitCode = data.AmountUnitCode,
                FormCode = data.FormCode,
                Usage = data.Usage,
                PreparationType = data.PreparationType,
                Form = data.Form,
                Active = data.IsActive,
                OrganizationId = data.OrganizationId,
                UserId = data.UserId
            };
        }

        public FreeTextMedicationData ConvertToFreeTextMedicationData(FreeTextMedicationEntity entity)
        {
            // Reverse of ConvertToEntity, field for field; blank denominator fields again come
            // back as null. Created is not carried over.
            return new FreeTextMedicationData
            {
                Id = entity.Id,
                Amount = entity.Amount,
                AmountUnit = entity.AmountUnit,
                ActiveIngredient = entity.ActiveIngredient,
                ActiveIngredientId = entity.ActiveIngredientRefId,
                AtcCode = entity.Atc,
                Group = entity.Group,
                Indication = entity.Indication,
                Name = entity.Name,
                Producer = entity.Producer,
                SimplifiedDosing = entity.SimplifiedDosing,
                Strength = entity.Strength,
                StrengthUnit = entity.StrengthUnit,
                StrengthUnitCode = entity.StrengthUnitCode,
                StrengthDenominator = string.IsNullOrWhiteSpace(entity.StrengthDenominator) ? null : entity.StrengthDenominator,
                StrengthDenominatorUnit = string.IsNullOrWhiteSpace(entity.StrengthDenominatorUnit) ? null : entity.StrengthDenominatorUnit,
                StrengthDenominatorUnitCode = string.IsNullOrWhiteSpace(entity.StrengthDenominatorUnitCode) ? null : entity.StrengthDenominatorUnitCode,
                AmountUnitCode = entity.AmountUnitCode,
                FormCode = entity.FormCode,
                Usage = entity.Usage,
                PreparationType = entity.PreparationType,
                Form = entity.Form,
                IsActive = entity.Active,
                OrganizationId = entity.OrganizationId,
                UserId = entity.UserId
            };
        }

        /// <summary>
        /// Returns an empty string when the denominator parses to 1 (within 1e-7), so the composed
        /// name reads "10mg/ml" instead of "10mg/1ml". Any other value, or text that never parses,
        /// is returned unchanged.
        /// </summary>
        private static string FormatStrengthDenominator(string denominator)
        {
            double nominator = 0;
            if (!double.TryParse(denominator, out nominator))
            {
                // If the current culture rejects the text, both '.' and ',' are replaced with the
                // culture's decimal separator and parsing is retried. If that also fails the value
                // stays 0, and the original text is kept.
                var decimalSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                double.TryParse(denominator.Replace(".", decimalSep).Replace(",", decimalSep), out nominator);
            }
            if (Math.Abs(nominator - 1.0) < 0.0000001)
            {
                return string.Empty;
            }

            return denominator;
        }

        public FreeTextMedication ConvertToFreeTextMedication(FreeTextMedicationEntity entity)
        {
            if (entity == null)
            {
                return null;
            }

            string name;
            // Example: Name "Drug", Strength "10", StrengthUnit "mg", Form "tablett" gives "Drug
            // 10mg tablett". With denominator "5" and unit "ml" it gives "Drug 10mg/5ml tablett",
            // and with denominator "1" it gives "Drug 10mg/ml tablett". Null parts format as
            // empty, leaving their spaces in place.
            if (string.IsNullOrWhiteSpace(entity.StrengthDenominator))
            {
                name = string.Format("{0} {1}{2} {3}", entity.Name, entity.Strength, entity.StrengthUnit, entity.Form);
            }
            else
            {
                name = string.Format("{0} {1}{2}/{3}{4} {5}", entity.Name, entity.Strength, entity.StrengthUnit, FormatStrengthDenominator(entity.StrengthDenominator), entity.StrengthDenominatorUnit, entity.Form);
            }

            // Group and preparation type are looked up by code value in the static lists, and an
            // unknown code gives null. The application type is always set to pharmacy-decides. The
            // active-ingredient list is only created when a reference id exists.
            return new FreeTextMedication
            {
                LegemiddelMerkevare = new LegemiddelMerkevare
                {
                    Atc = codingSystems.AtcCodes.FromValue(entity.Atc),
                    NavnFormStyrke = name,
                    Reseptgruppe = CodingSystems.PrescriptionGroup.All.Where(cs => cs.V == entity.Group).FirstOrDefault(),
                    LegemiddelformKort = new CodedValue() { DN = entity.Form, V = entity.FormCode, S = codingSystems.Form.Oid },
                    Preparattype = CodingSystems.PreparationType.All.Where(cs => cs.V == entity.PreparationType).FirstOrDefault(),
                    TypeSoknadSlv = CodingSystems.Soknadstype.PharmacyDecides,
                    Varenavn = entity.Name,
                    Refvirkestoff = entity.ActiveIngredientRefId != null ? new List<string> { entity.ActiveIngredientRefId } : null,
                    ProduktInfo = new ProduktInfo { Produsent = entity.Producer }
                },
                Id = entity.Id,
                Producer = entity.Producer,
                Created = entity.Created,
                Indication = entity.Indication,
                Application = entity.Usage,
                Amount = entity.Amount,
                AmountUnit = entity.AmountUnit,
                ActiveIngredientText = entity.ActiveIngredient,
                SimpleDosage = entity.SimplifiedDosing,
                IsActive = entity.Active,
                UserId = entity.UserId,
                OrganizationId = entity.OrganizationId
            };
        }
    }
}
