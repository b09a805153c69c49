/*
 * Common view over prescriptions of different versions: the prescribing date, nullable flags and
 * UtlendingV25 data, plus FixXmlSorting, which returns an XTypedElement.
 */
using System;
using FM.Common.DataModel.M1.V2013_10_08;
using Xml.Schema.Linq;

namespace FM.Common.DataModel
{
    public interface IVersionAgnosticResept
    {
        DateTime Forskrivningsdato { get; set; }
        bool? RekvLegensNavn { get; }
        bool? Frikort { get; set; }
        Utlending UtlendingV25 { get; set; }
        XTypedElement FixXmlSorting();
    }
}
