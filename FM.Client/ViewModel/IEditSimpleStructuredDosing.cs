using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Client.ViewModel
{
    public interface IEditSimpleStructuredDosing
    {
        /// <summary>
        /// maxRows defaults to 3 and limits the rows the simple dosing editor shows; both dates are
        /// optional.
        /// </summary>
        void Initialize(IList<Dosering> dosering, bool noCombinations, string medicationId, CodedValue dosingUnit, DateTime? treatmentStartDate = null, DateTime? firstDeliveryDate = null, int maxRows = 3);
        AdvancedStructuredDosingInfo StructuredDosing { get; }
        DateTime? StopDate { get; set; }
        string Dssn { get; }
        /// This flag is currently only used to test if the user should be asked for confirmation
        /// if a simple dosing is converted to an advanced dosing. Now a controlled advanced 
        /// dosing has to remain an advanced dosing.
        bool IsAdvanced { get; }
        /// <summary>
        /// True when no dosing has been entered.
        /// </summary>
        bool IsEmpty { get; }
        bool IsEnabled { get; set; }
        /// <summary>
        /// Raised when the dosing changes; PropertyChangedNames lists the properties that changed.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler DosingChanged;
        List<string> PropertyChangedNames { get; }
        void Clear();
    }
}
