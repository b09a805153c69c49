/*
 * Builds a merge log entry from a severity, a text and a time. At construction it sets a localized
 * severity label that groups the severities into information, warning and error. The timestamp is
 * formatted as a localized long time on every read.
 */
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using System;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel
{

    /// <summary>
    /// Wrapper class used to get database merge logging translated.
    /// </summary>
    /// <seealso cref="FM.Common.DataModel.DatabaseMergeLogItem" />
    public class DatabaseMergeLogItemWrapper : DatabaseMergeLogItem
    {
        private static I18NProperties I18N => I18NProperties.Instance;
        public string FormatedTimestamp => I18NProperties.Instance.LongTime(Time);
        public string SeverityText { get; private set; }

        public DatabaseMergeLogItemWrapper(MergeLogSeverity eventType, string text, DateTime time)
        {
            Severity = eventType;
            Text = text;
            Time = time;
            // A severity not listed in these cases leaves SeverityText null.
            switch (Severity)
            {
                // ImportantMessage, Silence and Success all share the information label.
                case MergeLogSeverity.ImportantMessage:
                case MergeLogSeverity.Silence:
                case MergeLogSeverity.Success:
                    SeverityText = I18N.S90InformationLogs;
                break;
                case MergeLogSeverity.Warning:
                case MergeLogSeverity.WarningDataChanged:
                    SeverityText = I18N.S90WarningLogs;
                break;
                case MergeLogSeverity.Error:
                    SeverityText = I18N.S90ErrorLogs;
                break;                
            }           
        }
    }

    
}
