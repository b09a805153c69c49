using System;
using System.Windows;
using FM.Client.Util;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using FM.Common.ExpressionProvider.Date;
using FM.Common.Language;
using FM.Client.Controls.Dialogs.Enums;
using FM.Client.Data.ExtensionMethods;
using FM.Client.Framework.Diagnostics;
using FM.Client.ViewModel.v3_0.S15;
using FM.Common;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.M30;
using System.ComponentModel;
using System.Collections.Generic;
using FM.Client.Controls;
using FM.Client.Controls.Dialogs;
using FM.Client.Controls.Enums;
using FM.Client.Controls.Popups;
using FM.Client.Data;
using FM.Client.Data.Modules;
using FM.Client.Framework.ErrorHandling;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Validation;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public interface IRefusjonskodeViewer
    {
        String DisplayName { get; }
        IList<String> RefVilkar { get; }
        /// <summary>
        /// Count of reimbursement conditions, kept alongside the list for binding.
        /// </summary>
        int RefVilkarCount { get; }
        DateTime? ForskrivesTilDato { get; }
        DateTime? UtleveresTilDato { get; }
        CV Refusjonskode { get; }
        String RefusjonsberettigetBruk { get; }
        Boolean IsIcd10 { get; }
        Boolean IsIcpc { get; }
        String ToolTip { get; }
        /// <summary>
        /// Valid is settable by validation. ShowAsValid governs display.
        /// CanBeMadeValidWithInstituertAv tells whether setting the instituted-by field would make
        /// the code valid.
        /// </summary>
        bool Valid { get; set; }
        bool ShowAsValid { get; }
        bool CanBeMadeValidWithInstituertAv { get; }
        /// <summary>
        /// Lists the structured conditions that failed validation.
        /// </summary>
        IList<StructuredConditions?> FailedConditions { get; }
        void AddValidationErrorMessage(string errorMessage);
    }
}
