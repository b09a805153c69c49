using System;
using System.Collections.Generic;
using FM.Client.Data;
using FM.Client.Data.ExtensionMethods;
using FM.Client.Framework.Diagnostics;
using FM.Client.Util;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Interactions.V2010_06_02;
using FM.Common.DataModel.M1.V2010_06_02;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Negotiations.V2010_07_01;
using FM.Common.DataModel.SamstemmingRecords;
using FM.Common.ExpressionProvider;
using FM.Common.ExpressionProvider.Date;
using FM.Common.Language;
using Task = System.Threading.Tasks.Task;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IRecallVibItems
    {
        /// <summary>
        /// Recalls the given prescriptions for the patient. The items handled are passed back
        /// through the callback, which may be a subset of the input.
        /// </summary>
        void Recall(IEnumerable<VibItemInfoBase> items, Action<IList<VibItemInfoBase>> callback, User user,
            PatientLimitedInfo patient);
    }
}
