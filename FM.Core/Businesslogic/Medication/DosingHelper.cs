namespace FM.Core.Businesslogic.Medication
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.Stds;

    /// <summary>
    /// The dosing a FEST medication's administration data offers (KortdoseIndexer, WcfMedicationService): its short doses
    /// and its dosing unit (the first EnhetDosering). The unit is written as its code where a text is asked for, as the
    /// short dose links store it (KortdoseRepository reads it back as the unit's V).
    /// </summary>
    public class DosingHelper : IDosingHelper
    {
        /// <summary>One pair per short dose: the short dose and the dosing unit (null without one).</summary>
        public IEnumerable<Tuple<CV, CodedValue>> CreateDosing(AdministreringLegemiddel administreringLegemiddel)
        {
            var dosingUnit = this.GetDosingUnitCodedValue(administreringLegemiddel);
            return (this.GetKortdoses(administreringLegemiddel) ?? Enumerable.Empty<CV>()).Select(kortdose => Tuple.Create(kortdose, dosingUnit)).ToList();
        }

        public string GetDosingUnitAsString(AdministreringLegemiddel administreringLegemiddel)
        {
            return this.GetDosingUnitCodedValue(administreringLegemiddel)?.V;
        }

        public CodedValue GetDosingUnitCodedValue(AdministreringLegemiddel administreringLegemiddel)
        {
            var enhetDosering = administreringLegemiddel?.EnhetDosering?.FirstOrDefault();
            return enhetDosering == null ? null : (CodedValue)enhetDosering;
        }

        /// <summary>Null without administration data.</summary>
        public IEnumerable<CV> GetKortdoses(AdministreringLegemiddel administreringLegemiddel)
        {
            return administreringLegemiddel?.Kortdose;
        }
    }
}
