/*
 * Gives a view of one Refusjonskode for display: name, conditions and their count, dates, code
 * value, ICD-10 and ICPC flags, and a tooltip. It also holds validity state and failed conditions.
 * Valid can be set, while ShowAsValid is read-only, and AddValidationErrorMessage lets callers
 * attach messages.
 */
using System;
using System.Windows;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using FM.Common;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using System.ComponentModel;
using System.Collections.Generic;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public interface IRefusjonskodeViewer
    {
        String DisplayName { get; }
        IList<String> RefVilkar { get; }
        int RefVilkarCount { get; }
        /// <summary>
        /// Both dates are nullable, so displays must handle a missing date.
        /// </summary>
        DateTime? ForskrivesTilDato { get; }
        DateTime? UtleveresTilDato { get; }
        CV Refusjonskode { get; }
        String RefusjonsberettigetBruk { get; }
        Boolean IsIcd10 { get; }
        Boolean IsIcpc { get; }
        String ToolTip { get; }
        bool Valid { get; set; }
        bool ShowAsValid { get; }
        bool CanBeMadeValidWithInstituertAv { get; }
        /// <summary>
        /// The elements are nullable StructuredConditions, so entries may be null.
        /// </summary>
        IList<StructuredConditions?> FailedConditions { get; }
        void AddValidationErrorMessage(string errorMessage);
    }
}
