using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using Xml.Schema.Linq;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    /// <summary>
    /// Orders FEST record parts by their whole content (the element's XML), so two parts compare
    /// equal (0) exactly when every field is the same. Used to compare the lists of an original
    /// and a current FEST record as multisets.
    /// </summary>
    public abstract class FestElementContentComparer<T> : IComparer<T> where T : XTypedElement
    {
        public int Compare(T x, T y)
        {
            if (ReferenceEquals(x, y)) return 0;
            if (x == null) return -1;
            if (y == null) return 1;
            return string.CompareOrdinal(x.Untyped.ToString(SaveOptions.DisableFormatting), y.Untyped.ToString(SaveOptions.DisableFormatting));
        }
    }

    public class SortertVirkestoffMedStyrkeComparer : FestElementContentComparer<SortertVirkestoffMedStyrke>
    {
    }

    public class PakningsinfoComparer : FestElementContentComparer<Pakningsinfo>
    {
    }

    public class ReseptGyldighetComparer : FestElementContentComparer<Reseptgyldighet>
    {
    }

    /// <summary>
    /// Ordinal comparison of plain string values (ids).
    /// </summary>
    public class StringValueComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return string.CompareOrdinal(x, y);
        }
    }
}
