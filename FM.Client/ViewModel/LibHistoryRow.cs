/*
 * Plain data holder for one history row with no logic of its own, so every value, including the
 * back-reference to its view model, is set by the code that builds the row.
 */
using System;
using System.Collections.Generic;
using FM.Client.Components;
using FM.Common.DataModel;
using VALMEBEX.Client.Components;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// One row in the lib history view, with its timeline entries and replacement links.
    /// </summary>
    public class LibHistoryRow
    {
        public Guid Id { get; set; }

        public Guid VibItemId { get; set; }

        public S06LibHistoryViewModel ViewModel { get; set; }
        public string Heading { get; set; }
        public IEnumerable<TimelineEntry> Entries { get; set; }
        public bool CanRenew { get; set; }
        public string AtcCode { get; set; }
        public IStrengthAndOrderComparer StrengthSorting { get; set; }
        /// <summary>
        /// Nullable, so a row can have no replacement item.
        /// </summary>
        public Guid? ReplacedByVibItemId { get; set; }
        public DateTime? ReplacedDateTime { get; set; }
        /// <summary>
        /// No list is created here, so this stays null until it is assigned.
        /// </summary>
        public List<Guid> VibItemIds { get; set; }
    }
}
