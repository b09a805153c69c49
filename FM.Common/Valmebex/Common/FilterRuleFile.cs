/*
 * Plain data holders for a saved filter: a header (type, identifier, version, update text) that
 * owns a list of rules. The constructors set every string to empty except FilterType, which starts
 * as "FcmRuleFile", and Logic, which starts as "And", so a fresh object can be written out without
 * null values.
 */
namespace Valmebex.Common
{
    using System.Collections.Generic;

    public class FilterRuleFile
    {
        public FilterRuleFile()
        {
            FilterType = "FcmRuleFile";
            Identifier = string.Empty;
            Version = string.Empty;
            Updated = string.Empty;
            FilterRuleList = new FilterRuleList();
        }

        public string FilterType { get; set; }
        public string Identifier { get; set; }
        public string Version { get; set; }
        public string Updated { get; set; }
        public FilterRuleList FilterRuleList { get; set; }
    }

    public class FilterRuleList : List<FilterRule>
    {
    }

    public class FilterRule
    {
        public FilterRule()
        {
            Logic = "And";
            ColumnLabel = string.Empty;
            ColumnProperty = string.Empty;
            ColumnType = string.Empty;
            Operator = string.Empty;
            Value = string.Empty;
            EditorName = string.Empty;
        }

        public string Logic { get; set; }
        public string ColumnLabel { get; set; }
        public string ColumnProperty { get; set; }
        public string ColumnType { get; set; }
        /// <summary>
        /// FmColumnType is not set by the constructor and so starts as null; FilterRuleFileUtils
        /// neither writes it to XML nor reads it back.
        /// </summary>
        public string FmColumnType { get; set; }
        public string Operator { get; set; }
        public string Value { get; set; }
        public string EditorName { get; set; }
    }
}
