/*
 * Wraps one inbox message for a data grid. It exposes the message's sender, subject and patient
 * fields, plus a send time formatted against an injected clock, and builds four commands from
 * delegates that the inbox passes in. Each command can run only when its delegate is non-null;
 * marking as read and opening a patient also check the message's own flags. The row keeps no read
 * state of its own: after the read delegate runs, it raises change notices for Unread and
 * CanSetAsRead so the grid reads them again from MailBoxItem.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S40
{
    /// <summary>
    /// One row of the inbox (S40): the message with its texts for the grid, and the actions the
    /// inbox hands it. An action the inbox does not give (null) is not offered on the row.
    /// </summary>
    public class InboxDataGridItem : INotifyPropertyChanged
    {
        private readonly I18NProperties i18N;
        private readonly IClock clock;
        private readonly Action<MailBoxItem> setItemAsRead;
        private readonly Action<MailBoxItem> viewDetails;
        private readonly Action<Guid, Guid?> openPatient;
        private readonly Action registerOperationSupplierInfo;

        public InboxDataGridItem(MailBoxItem mailBoxItem, I18NProperties i18N, IClock clock, Action<MailBoxItem> setItemAsRead,
            Action<MailBoxItem> viewDetails, Action<Guid, Guid?> openPatient, Action registerOperationSupplierInfo)
        {
            MailBoxItem = mailBoxItem;
            this.i18N = i18N;
            this.clock = clock;
            this.setItemAsRead = setItemAsRead;
            this.viewDetails = viewDetails;
            this.openPatient = openPatient;
            this.registerOperationSupplierInfo = registerOperationSupplierInfo;

            // Routed through MarkAsRead rather than the delegate directly, so the change notices
            // always follow the call.
            SetAsRead = new RelayCommand(MarkAsRead, () => CanSetAsRead);
            ViewDetails = new RelayCommand(() => this.viewDetails(MailBoxItem), () => CanViewDetails);
            // PatientId.Value throws on an empty nullable, so this command relies on
            // CanOpenPatient having confirmed that the message has a patient.
            OpenPatient = new RelayCommand(() => this.openPatient(MailBoxItem.PatientId.Value, MailBoxItem.PrescriptionId), () => CanOpenPatient);
            // This delegate takes no message, and its can-execute test reads the field directly
            // because there is no public Can property for it.
            RegisterOperationSupplierInfo = new RelayCommand(() => this.registerOperationSupplierInfo(), () => this.registerOperationSupplierInfo != null);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public MailBoxItem MailBoxItem { get; }

        /// <summary>
        /// The sort key of the inbox (newest first).
        /// </summary>
        public DateTime SentAsDateTime => MailBoxItem.Sent;

        /// <summary>
        /// The injected clock is handed to the formatter with the send time, so the text can depend
        /// on the current time; SentAsDateTime keeps the raw value.
        /// </summary>
        public string Sent => i18N.UserFriendlyDateTime(MailBoxItem.Sent, clock);

        public string Sender => MailBoxItem.Sender;

        public string Subject => MailBoxItem.Subject;

        public string PatientName => MailBoxItem.PatientName;

        public string PatientFnr => MailBoxItem.PatientFnr;

        public bool Unread => MailBoxItem.Unread;

        /// <summary>
        /// Evaluated afresh on every read from MailBoxItem, so it turns false once the read
        /// delegate has cleared Unread on the shared item.
        /// </summary>
        public bool CanSetAsRead => setItemAsRead != null && MailBoxItem.Unread && MailBoxItem.UserMaySetAsRead;

        public bool CanViewDetails => viewDetails != null;

        /// <summary>
        /// Only a message about a patient opens that patient.
        /// </summary>
        public bool CanOpenPatient => openPatient != null && MailBoxItem.PatientId.HasValue;

        public ICommand SetAsRead { get; }

        public ICommand ViewDetails { get; }

        public ICommand OpenPatient { get; }

        public ICommand RegisterOperationSupplierInfo { get; }

        private void MarkAsRead()
        {
            // The notices are raised only after the delegate has run; without them the bound grid
            // would keep showing the row as unread and the command as available.
            setItemAsRead(MailBoxItem);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Unread)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanSetAsRead)));
        }
    }
}
