/*
 * Checks whether a Dosering list can be renewed or sent, with an optional stop date for sending,
 * and whether a Resept holds valid AK dosing.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.ClientServerApi;

namespace FM.Common.Utilities
{
    public interface IValidateAnticoagulantDosing
    {
        bool CanRenew(IList<Dosering> doseringList);
        bool IsValidAkDosering(Resept prescription);
        bool CanBeSent(IList<Dosering> doseringList, DateTime? stopDate);
    }
}
