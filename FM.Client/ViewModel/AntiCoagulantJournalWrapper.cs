using System;
using System.Windows.Input;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// One anticoagulant (AK) journal in the history screen (S92), with the commands that select
    /// and print it (shared by all rows).
    /// </summary>
    public class AntiCoagulantJournalWrapper
    {
        public AntiCoagulantJournalWrapper(AntiCoagulantJournal journal, ICommand selectCommand, ICommand printCommand)
        {
            Journal = journal;
            SelectCommand = selectCommand;
            PrintCommand = printCommand;
        }

        public AntiCoagulantJournal Journal { get; }

        public ICommand SelectCommand { get; }

        public ICommand PrintCommand { get; }

        public Guid Id => Journal.Id;

        public string Name => Journal.Name;

        public DateTime? StartDate => Journal.StartDate;

        public DateTime? StopDate => Journal.EndDate;
    }
}
