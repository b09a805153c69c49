/*
 * Read-only description of a medication: its identifiers and codes, its form, group, Refusjon and
 * PakningByttegruppe data, administration data and an SPC link. Because it extends
 * IPrescribableObject, every implementer also exposes its untyped XML. Clone returns another
 * ILegemiddel. OpioidSoknad is a nullable bool, so it has three states rather than two.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel
{
    public interface ILegemiddel : IPrescribableObject
    {
        string Id { get; }
        MedicationType MedicationType { get; }
        string Atc { get; }
        string NavnFormStyrke { get; }
        string ReseptGruppe { get; }
        CodedValue LegemiddelformKort { get; }
        IList<string> ReferanseTilVilkar { get; }
        string PreparatType { get; }
        bool IsVaccine { get; }

        CodedString SoknadsTypeSlv { get; }
        // If medication is an opioid, then this field is set,
        // otherwise null
        bool? OpioidSoknad { get; }

        IList<Refusjon> Refusjon { get; }

        PakningByttegruppe PakningByttegruppe { get; }

        AdministreringLegemiddel AdministreringLegemiddel { get; }
        ILegemiddel Clone();
        Uri SpcLink { get; }
    }
}
