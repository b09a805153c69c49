using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Framework;
using VALMEBEX.Common.ClientServerApi.Epj;
using M1 = FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Common.ClientServerApi.Epj
{
    /// <summary>
    /// The prescriptions an EPJ hands in (EPJ API Resept) carry their M1 prescription document as base64: a
    /// medication (ReseptDokLegemiddel) or a merchandise item (ReseptDokHandelsvare). Conversion parses, converts to
    /// the current M1 version and validates that document; validation checks that each prescription holds exactly
    /// one document and that no prescription id is given twice. The first fault makes the whole set invalid, with a
    /// message naming the prescription.
    /// </summary>
    public class EpjReseptValidator : IEpjReseptValidator
    {
        private readonly ITryToParseAndValidateXmlFromBase64 parser;
        private readonly IClock clock;

        public EpjReseptValidator(ITryToParseAndValidateXmlFromBase64 parser, IClock clock)
        {
            this.parser = parser;
            this.clock = clock;
        }

        public ReseptConversionResult ConvertResepts(IEnumerable<DataModel.EpjApi.Resept> resepts)
        {
            var converted = new List<EpjResept>();
            foreach (var resept in resepts ?? Enumerable.Empty<DataModel.EpjApi.Resept>())
            {
                var legemiddel = resept.ReseptDokLegemiddel?.TypedValue;
                var handelsvare = resept.ReseptDokHandelsvare?.TypedValue;
                if ((legemiddel == null) == (handelsvare == null))
                {
                    return new ReseptConversionResult(false, NotOneDocument(resept.ReseptId), converted);
                }

                try
                {
                    converted.Add(new EpjResept
                    {
                        ReseptId = resept.ReseptId,
                        PrescriptionDate = resept.ForskrivningsDato ?? clock.Now,
                        ReseptDokLegemiddel = legemiddel == null ? null : parser.TryParseAndValidateXml<M1.ReseptDokLegemiddel>(legemiddel, true),
                        ReseptDokHandelsvare = handelsvare == null ? null : parser.TryParseAndValidateXml<M1.ReseptDokHandelsvare>(handelsvare, true)
                    });
                }
                catch (Exception e)
                {
                    return new ReseptConversionResult(false, $"Prescription '{resept.ReseptId}': {e.Message}", converted);
                }
            }

            return new ReseptConversionResult(true, null, converted);
        }

        public ReseptValidationResult ValidateResepts(IEnumerable<EpjResept> prescriptions)
        {
            var list = (prescriptions ?? Enumerable.Empty<EpjResept>()).ToList();
            var notOneDocument = list.FirstOrDefault(p => (p.ReseptDokLegemiddel == null) == (p.ReseptDokHandelsvare == null));
            if (notOneDocument != null)
            {
                return new ReseptValidationResult(false, NotOneDocument(notOneDocument.ReseptId));
            }

            var twice = list.Where(p => !string.IsNullOrEmpty(p.ReseptId)).GroupBy(p => p.ReseptId, StringComparer.OrdinalIgnoreCase).FirstOrDefault(g => g.Count() > 1);
            if (twice != null)
            {
                return new ReseptValidationResult(false, $"Prescription id '{twice.Key}' is given more than once.");
            }

            return new ReseptValidationResult(true, null);
        }

        private static string NotOneDocument(string reseptId)
        {
            return $"Prescription '{reseptId}' must hold exactly one prescription document (ReseptDokLegemiddel or ReseptDokHandelsvare).";
        }
    }
}
