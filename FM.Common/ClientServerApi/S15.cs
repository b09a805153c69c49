/*
 * Defines two plain data contracts with no logic. S15InitializationData bundles validity durations
 * per sex, dose and unit lists, string lists, coded values and raw XML options sent in one piece.
 * SearchItemDetails holds form, package, producer, item numbers, prescription group and dates for
 * one search item.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;

using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class S15InitializationData
  {
    [DataMember]
    public TimeSpan PrescriptionValidDurationForFemale { get; set; }

    [DataMember]
    public TimeSpan PrescriptionValidDurationForMale { get; set; }

    [DataMember]
    public List<KortdoseAndDoseUnit> Kortdoses { get; set; }

    [DataMember]
    public IList<string> Bruksomrader { get; set; }

    [DataMember]
    public List<string> Virkestoffs { get; set; }

    /// <summary>
    /// Raw XML elements passed through unchanged; this contract does not define or check their
    /// shape.
    /// </summary>
    [DataMember]
    public IList<XElement> PackageOptions { get; set; }

    [DataMember]
    public XElement MerkevareOption { get; set; }

    [DataMember]
    public XElement LegemiddelVirkestoff { get; set; }

    [DataMember]
    public IList<string> Units { get; set; }

    [DataMember]
    public IList<CodedValue> ForholdsRegelVedInntak { get; set; }

    [DataMember]
    public CodedValue DosingUnit { get; set; }
  }

  [DataContract]
  public class SearchItemDetails
  {
    [DataMember]
    public string Form { get; set; }

    [DataMember]
    public string Package { get; set; }

    [DataMember]
    public string TypeSoknadSlv { get; set; }

    [DataMember]
    public CodedString PrescriptionGroup { get; set; }

    /// <summary>
    /// These three dates are nullable, so an absent date travels as null rather than as a default
    /// DateTime.
    /// </summary>
    [DataMember]
    public DateTime? Markedsforingsdato { get; set; }

    [DataMember]
    public DateTime? AvregDato { get; set; }

    [DataMember]
    public DateTime? MidlUtgattDato { get; set; }

    [DataMember]
    public string VarenrUtgaende { get; set; }

    [DataMember]
    public string Produsent { get; set; }

    [DataMember]
    public string Varenr { get; set; }
  }
}
