// Stand-in for an outside library: the dose converter that turns structured dosing (KITH Dosering elements)
// into a DSSN short dose text ("1 tablett 3 ganger daglig", "1+0+1 tablett", "2 tablett ved behov") and
// compares two structured dosings. Written from its callers; the texts follow the program's own wording.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Alvitia.DoseConverter.DataModel.Forskrivning.V2010_04_01;

namespace Alvitia.DoseConverter
{
    public interface IDoseConverter
    {
        /// <summary>The short dose text of all the doserings, one period after the other.</summary>
        DssnKortdose GetDssnKortdose(IList<Dosering> doserings);

        /// <summary>As GetDssnKortdose; with singlePeriodOnly a dosing of more than one period gives NotConvertible.</summary>
        DssnKortdose GetDssnKortdoseList(IList<Dosering> doserings, bool singlePeriodOnly);

        /// <summary>True when both give the same doses at the same times, intervals and needs.</summary>
        bool MatchStructuredDosing(IList<Dosering> doserings, IList<Dosering> otherDoserings);
    }

    public enum DssnKortdoseResult
    {
        None,
        Ok,
        OK = Ok,
        ValidationSucceeded = Ok,
        NotConvertible
    }

    public class DssnKortdose
    {
        public DssnKortdose(DssnKortdoseResult result, string dssn)
        {
            DssnKortdoseResult = result;
            Dssn = dssn;
        }

        public DssnKortdoseResult DssnKortdoseResult { get; }

        public string Dssn { get; }
    }

    public class DoseConverter : IDoseConverter
    {
        public DssnKortdose GetDssnKortdose(IList<Dosering> doserings)
        {
            return GetDssnKortdoseList(doserings, false);
        }

        public DssnKortdose GetDssnKortdoseList(IList<Dosering> doserings, bool singlePeriodOnly)
        {
            var elements = (doserings ?? new List<Dosering>()).Where(d => d?.Untyped != null).Select(d => d.Untyped).ToList();
            if (elements.Count == 0)
            {
                return new DssnKortdose(DssnKortdoseResult.None, null);
            }

            if (singlePeriodOnly && elements.Count > 1)
            {
                return new DssnKortdose(DssnKortdoseResult.NotConvertible, null);
            }

            var texts = elements.Select(PeriodText).ToList();
            if (texts.Any(string.IsNullOrEmpty))
            {
                return new DssnKortdose(DssnKortdoseResult.NotConvertible, null);
            }

            return new DssnKortdose(DssnKortdoseResult.Ok, string.Join(", deretter ", texts));
        }

        public bool MatchStructuredDosing(IList<Dosering> doserings, IList<Dosering> otherDoserings)
        {
            if (doserings == null || otherDoserings == null || doserings.Count != otherDoserings.Count)
            {
                return false;
            }

            return doserings.Zip(otherDoserings, (a, b) => Schedule(a?.Untyped).SequenceEqual(Schedule(b?.Untyped))).All(same => same);
        }

        /// <summary>One line per dose: fixed or on need, amount, unit, time, time of day and interval.</summary>
        private static IEnumerable<string> Schedule(XElement dosering)
        {
            if (dosering == null)
            {
                return Enumerable.Empty<string>();
            }

            return Children(dosering, "DoseFastTidspunkt").Select(d => "F|" + Dose(d))
                .Concat(Children(dosering, "DoseEtterBehov").Select(d => "B|" + Dose(d)));
        }

        private static string Dose(XElement dose)
        {
            return string.Join("|",
                Amount(dose), Attr(Child(dose, "Mengde"), "U"),
                Child(dose, "Klokkeslett")?.Value,
                Attr(Child(dose, "Tidsomrade"), "V"),
                Attr(Child(dose, "Intervall"), "V"), Attr(Child(dose, "Intervall"), "U"));
        }

        private static string PeriodText(XElement dosering)
        {
            var parts = new List<string>();
            var fixedDoses = Children(dosering, "DoseFastTidspunkt").ToList();
            if (fixedDoses.Count > 0)
            {
                var text = FixedText(fixedDoses);
                if (text == null)
                {
                    return null;
                }

                parts.Add(text);
            }

            foreach (var onNeed in Children(dosering, "DoseEtterBehov"))
            {
                var amount = Amount(onNeed);
                if (amount == null)
                {
                    return null;
                }

                parts.Add(Join(amount, Attr(Child(onNeed, "Mengde"), "U")) + " ved behov");
            }

            return string.Join(" og ", parts);
        }

        private static string FixedText(IList<XElement> doses)
        {
            var amounts = doses.Select(Amount).ToList();
            var unit = Attr(Child(doses[0], "Mengde"), "U");
            if (amounts.Any(a => a == null))
            {
                return null;
            }

            var interval = Child(doses[0], "Intervall");
            if (doses.Count == 1 && interval != null)
            {
                return Join(amounts[0], unit) + " hver " + Join(Number(Attr(interval, "V")), IntervalUnit(Attr(interval, "U")));
            }

            if (amounts.Distinct().Count() == 1)
            {
                return Join(amounts[0], unit) + " " + doses.Count + (doses.Count == 1 ? " gang daglig" : " ganger daglig");
            }

            return Join(string.Join("+", amounts), unit);
        }

        private static string IntervalUnit(string unit)
        {
            switch (unit)
            {
                case "h": return "time";
                case "d": return "dag";
                case "wk": return "uke";
                case "min": return "minutt";
                default: return unit;
            }
        }

        private static string Amount(XElement dose)
        {
            return Number(Attr(Child(dose, "Mengde"), "V"));
        }

        /// <summary>A decimal amount written the Norwegian way (0,5); null when it is no number.</summary>
        private static string Number(string value)
        {
            decimal number;
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                ? number.ToString("0.###", CultureInfo.GetCultureInfo("nb-NO"))
                : null;
        }

        private static string Join(string amount, string unit)
        {
            return string.IsNullOrEmpty(unit) ? amount : amount + " " + unit;
        }

        private static IEnumerable<XElement> Children(XElement element, string localName)
        {
            return element.Elements().Where(e => e.Name.LocalName == localName);
        }

        private static XElement Child(XElement element, string localName)
        {
            return element?.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        private static string Attr(XElement element, string name)
        {
            return element?.Attribute(name)?.Value;
        }
    }
}
