using System;
using System.Collections.Generic;
using FM.Client.Framework.Diagnostics;
using FM.Client.View.Presenters;
using FM.Common;
using FM.Client.Data;
using FM.Client.Framework;
using FM.Client.Debugging;
using FM.Client.Framework.ErrorHandling;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.v3_0.S09.Dialogs;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Lifecycle.V2010_06_02;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.ExpressionProvider;
using FM.Common.M30;
using FM.Common.Logging;
using Task = System.Threading.Tasks.Task;
using FM.Common.LocalExpressionHandling;
using FM.Common.ConditionValidators.Extensions;
using FM.Common.DataModel.Interactions.V2010_06_02;
using FM.Common.DataModel.SamstemmingRecords.BaseGuard;
using FM.Common.ExpressionProvider.Date;
using FM.Common.ExpressionProvider.Number;
using FM.Common.LocalExpressionHandling.Interactions;
using FM.Client.Data.ExtensionMethods;
using FM.Common.ConditionValidators;
using FM.Common.StructuredConditionEvaluators;

namespace FM.Client.ViewModel.HelperClasses.S01
{
    public interface ICreatePrescriptionsForProtocol
    {
        /// <summary>
        /// Creates prescriptions from a protocol result. The current medications are used for
        /// interaction and duplicate-medication warnings according to the flags. The result lists
        /// the prescriptions created.
        /// </summary>
        IList<VibItemInfoBase> CreatePrescriptions(PrescribeProtocolResults prescribeProtocolResults,
            DateTime? patientAdmissionTime, List<LibItemInfo> currentMedications, Guid patientId, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings);
    }
}
