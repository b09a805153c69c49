/*
 * Plain property classes hold inbox view state: a day count, a subject, an unread-only flag, the
 * selected report and its generation time, the selected row and patient, and lists of report
 * filter and sorting entries. DictionaryGeneratedReport pairs a dictionary for lookup with a list
 * that records the order keys were first added. Each of its mutators updates both collections, so
 * GetKeys returns keys in insertion order.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Common.DataModel.Inbox
{
    public class InboxPreferences
    {
        public int Days { get; set; }
        public CodedString Subject { get; set; }
        public bool ShowUnreadOnly { get; set; }
        public Guid? ReportId { get; set; }
        public DateTime ReportGenerated { get; set; }
        public int SelectedRow { get; set; }
        public Navigation NavigatingFrom { get; set; }
        /// <summary>
        /// None of the collection properties here are initialized by the class, so each stays null
        /// until a caller assigns one.
        /// </summary>
        public DictionaryGeneratedReport<Guid, int> GeneratedReportList { get; set; }
        public Dictionary<Guid, bool> ShowVibChangeNotification { get; set; }
        public List<ReportFilterItem> ReportFilters { get; set; }
        public List<ReportSortingColumn> ReportSorting { get; set; }
        public Guid? ReportType { get; set; }
        public Guid? SelectedPatient { get; set; }
    }
    
    public class ReportFilterItem
    {
        public string FilterType { get; set; }
        public bool IsSticky { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public bool IsSelected { get; set; }
    }

    public class ReportSortingColumn
    {
        public string ColumnName { get; set; }
        public ReportColumn ReportColumn { get; set; }
        public bool SortDescending { get; set; }
        public int? SortBy { get; set; }
    }

    public class DictionaryGeneratedReport<TKey, TValue>
    {
        /// <summary>
        /// _dict holds the values, and _list holds each key once, in the order it first entered
        /// _dict.
        /// </summary>
        private Dictionary<TKey, TValue> _dict;
        private List<TKey> _list;

        public TValue this[TKey key]
        {
            // A key that was never added throws KeyNotFoundException.
            get { return _dict[key]; }

            // The indexer setter adds a new key to the order list as well, so GetKeys includes it.
            set
            {
                if (!_dict.ContainsKey(key))
                    _list.Add(key);
                _dict[key] = value;
            }
        }

        public DictionaryGeneratedReport()
        {
            _dict = new Dictionary<TKey, TValue>();
            _list = new List<TKey>();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key before _list is touched, so
        /// the two collections stay in step.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            _dict.Add(key, value);
            _list.Add(key);
        }

        /// <summary>
        /// Both removals do nothing for an absent key, so removing a missing key is harmless.
        /// </summary>
        public void Remove(TKey key)
        {
            _dict.Remove(key);
            _list.Remove(key);
        }

        /// <summary>
        /// The loop reads by index and yields lazily, so keys added or removed between yields
        /// change what the rest of the loop sees.
        /// </summary>
        public IEnumerable<TKey> GetKeys()
        {
            for (int i = 0; i < _list.Count; i++)
            {
                yield return _list[i];
            }
        }

        public bool Contains(TKey key)
        {
            return _dict.ContainsKey(key);
        }
    }
}
