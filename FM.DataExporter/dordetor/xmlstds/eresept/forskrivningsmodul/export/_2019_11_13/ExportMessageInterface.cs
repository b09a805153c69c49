/*
 * Gives the export schema's treatment records one shared shape: a type, an id, and lists of
 * prescription and resept data that carry reference-id extensions.
 */
using System.Collections.Generic;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    /// <summary>
    /// Lib is the enum's default value (0), so an unset TreatmentType reads as Lib.
    /// </summary>
    public enum TreatmentType { Lib, FIb, Nib, Vaksine }

    public interface ITreatment
    {

        TreatmentType TreatmentType { get; }
        string TreatmentId { get; }

        /// <summary>
        /// These lists are get-only properties, but callers can still add to or remove from them.
        /// </summary>
        List<IPrescriptionData> PrescriptionData { get; }
        List<IReseptData> ReseptData { get; }

    }
    public interface IReseptData
    {
        string RefIdExtension { get; }
    }

    /// <summary>
    /// Each prescription item carries two extension values: its own id and a forskrivning reference
    /// id.
    /// </summary>
    public interface IPrescriptionData
    {
        string PrescriptionIdExtension { get; }
        string ForskrivningsRefIdExtension { get; }
    }

}
