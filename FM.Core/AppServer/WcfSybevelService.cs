using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Sybevel.Output;
using FM.Core.Repositories;
using Sybevel;

namespace FM.Core.AppServer
{
    /// <summary>
    /// Reconciles a free medication text (e.g. from an epicrisis) with the patient's LIB through
    /// Sybevel's MedExt: the LIB goes in as &lt;lib&gt;&lt;libItem&gt;… with the item's id as epjId, the
    /// libOverlap that comes back gives the matched pairs and the text with the found medicines
    /// marked.
    /// </summary>
    public class WcfSybevelService : IWcfSybevelService
    {
        /// <summary>
        /// matchType is a set of flags: name, dosage value, dosage unit and frequency agree.
        /// </summary>
        private const int FullMatch = 1 | 2 | 4 | 8;

        private readonly IVibItemRepository vibItemRepository;

        private readonly IMedExt medExt = new MedExt();

        public WcfSybevelService(IVibItemRepository vibItemRepository)
        {
            this.vibItemRepository = vibItemRepository;
        }

        public SybevelOutput ProcessMedicationText(Guid patientId, string medicationText)
        {
            var lib = this.vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(patientId).OfType<LibItemInfo>().ToList();

            // The SX form is mergeLiBWithText's result in the output schema's namespace.
            var result = libOverlap.Parse(this.medExt.mergeLiBWithTextSX(ToLibXml(lib).ToString(), medicationText ?? string.Empty));
            if (result.status != null && !result.status.TypedValue)
            {
                throw new InvalidOperationException("Sybevel could not process the medication text: " + result.statusText?.TypedValue);
            }

            return new SybevelOutput
            {
                Lib = lib,
                Matches = (result.matches?.matchItem ?? new List<matchItem>()).Select(ToMatch).ToList(),
                HighlightedMedicationText = result.inputTextRTFMarkup?.TypedValue
            };
        }

        /// <summary>
        /// One libItem per LIB item: name, first ATC code, first strength, dosing, and the item's
        /// id as epjId so that the matches lead back to the item.
        /// </summary>
        public static XElement ToLibXml(IEnumerable<LibItemInfo> lib)
        {
            return new XElement("lib", lib.Select(item =>
            {
                var strength = item.SortedStrength?.OrderBy(x => x.Order).FirstOrDefault()?.Strength;
                return new XElement("libItem",
                    new XElement("medication", item.NavnFormStyrke ?? string.Empty),
                    new XElement("atcCode", item.AtcCodesComplete?.FirstOrDefault() ?? string.Empty),
                    new XElement("dosageValue", strength?.V?.ToString(CultureInfo.InvariantCulture) ?? string.Empty),
                    new XElement("dosageUnit", strength?.U ?? string.Empty),
                    new XElement("frequency", item.ShortDosing ?? item.Dosering ?? string.Empty),
                    new XElement("epjId", item.VibItemId.ToString()),
                    new XElement("dssn", item.Dssn ?? string.Empty),
                    new XElement("bruk", item.Bruk ?? string.Empty));
            }));
        }

        /// <summary>
        /// Item1 is the LIB side, Item2 the text side. A medicine only in the text can be
        /// prescribed, a LIB item missing from the text can be stopped, and a pair that does not
        /// agree in every field can be changed.
        /// </summary>
        private static Tuple<SybevelMedicationItem, SybevelMedicationItem> ToMatch(matchItem match)
        {
            var libSide = match.medicationLiB;
            var textSide = match.medicationText;
            var libItem = new SybevelMedicationItem
            {
                VibItemId = libSide?.epjId?.TypedValue,
                Name = libSide?.medication?.TypedValue,
                Atc = libSide?.atcCode?.TypedValue,
                StrengthValue = libSide?.dosageValue?.TypedValue,
                StrengthUnit = libSide?.dosageUnit?.TypedValue,
                Dosing = libSide?.frequency?.TypedValue
            };
            var textItem = new SybevelMedicationItem
            {
                VibItemId = libItem.VibItemId,
                Name = textSide?.medication?.TypedValue,
                Atc = textSide?.atcCode?.TypedValue,
                StrengthValue = textSide?.dosageValue?.TypedValue,
                StrengthUnit = textSide?.dosageUnit?.TypedValue,
                Dosing = textSide?.frequency?.TypedValue
            };

            var inLib = !string.IsNullOrWhiteSpace(libItem.Name);
            var inText = !string.IsNullOrWhiteSpace(textItem.Name);
            textItem.CanCreatePrescription = inText && !inLib;
            libItem.CanStopPrescription = inLib && !inText;
            textItem.CanChangePrescription = inLib && inText && (int)(match.matchType?.TypedValue ?? 0) != FullMatch;
            return Tuple.Create(libItem, textItem);
        }
    }
}
