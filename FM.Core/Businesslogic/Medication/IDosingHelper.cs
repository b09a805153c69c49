/*
 * Derives dosing data from an AdministreringLegemiddel: dosing pairs of CV and CodedValue, the
 * dosing unit as a string or coded value, and kortdose codes.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;

namespace FM.Core.Businesslogic.Medication
{
    public interface IDosingHelper
    {
        IEnumerable<Tuple<CV, CodedValue>> CreateDosing(AdministreringLegemiddel administreringLegemiddel);

        string GetDosingUnitAsString(AdministreringLegemiddel administreringLegemiddel);

        CodedValue GetDosingUnitCodedValue(AdministreringLegemiddel administreringLegemiddel);

        IEnumerable<CV> GetKortdoses(AdministreringLegemiddel administreringLegemiddel);
    }
}
