/*
 * Builds a RefusjonConfig for one branded product or for a set of them, and for any prescribable
 * object returns the config together with its Vilkar, evaluated against validator inputs.
 */
using System;
using System.Collections.Generic;
using FM.Common;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IRefusjonConfigProvider
    {
        RefusjonConfig GetConfig(LegemiddelMerkevare legemiddelMerkevare);
        RefusjonConfig GetConfig(IEnumerable<LegemiddelMerkevare> legemiddelMerkevares);
        /// <summary>
        /// isForTemplate defaults to false. In the returned Tuple, Item1 is the config and Item2
        /// the condition list.
        /// </summary>
        Tuple<RefusjonConfig, IList<Vilkar>> GetConfigAndVilkars(IPrescribableObject prescribableObject, ConditionValidatorInputs validatorInputs, bool isForTemplate = false);
    }
}
