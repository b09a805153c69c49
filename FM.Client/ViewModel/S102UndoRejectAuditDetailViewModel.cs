/*
 * A popup view model that shows one audit event's before and after text and its details, and lets
 * the user save that event's XML document to disk. SaveAudit asks the audit trail service to load
 * the document for auditEventId and passes LoadCallback as the continuation. LoadCallback then
 * asks for a file name and writes the XML there. The display properties raise change notifications
 * so bound views refresh when they are filled in.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.Framework.Logging;
using System.Windows;
using System.Xml.Linq;
using Microsoft.Win32;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS102)]
    public class S102UndoRejectAuditDetailViewModel : ViewModelBase<S102UndoRejectAuditDetailViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IPrescriptionAuditTrailService prescriptionAuditTrailService;
        /// <summary>
        /// Public field that the caller fills in before SaveAudit is called; it raises no change
        /// notification.
        /// </summary>
        public Guid auditEventId;
        private string beforetext;
        private string aftertext;
        private string audittimestamp;
        private string auditpatient;
        private string auditevent;
        private string audituser;

        public S102UndoRejectAuditDetailViewModel(IViewNavigator navigator, IPrescriptionAuditTrailService prescriptionAuditTrailService)
        {
            this.navigator = navigator;
            this.prescriptionAuditTrailService = prescriptionAuditTrailService;
        }

        public string Title
        {
            get { return I18N.S102Title; }
        }

        public void Close()
        {
            navigator.Close(this);
        }

        public void SaveAudit()
        {
            // Nothing is returned here; the loaded document or failure arrives only through
            // LoadCallback.
            prescriptionAuditTrailService.LoadAuditHendelseDocument(auditEventId, LoadCallback);
        }

        public void LoadCallback(IResult<XElement> result)
        {
            // A failed load or a null document ends here silently, with no dialog and no message
            // to the user.
            if (result.Successful && result.Value != null)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                // SpecialFolder.Personal resolves to the user's Documents folder, so the dialog
                // opens there.
                dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                dialog.Filter = "XML-File | *.xml";

                // ShowDialog returns a nullable bool, so only an explicit confirmation writes the
                // file; cancelling leaves the disk untouched.
                if (dialog.ShowDialog() == true)
                    result.Value.Save(dialog.FileName);
            }
        }

        /// <summary>
        /// Each setter raises its notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public string BeforeText
        {
            get { return beforetext; }
            set
            {
                beforetext = value;
                RaisePropertyChanged("BeforeText");
            }
        }

        public string AfterText
        {
            get { return aftertext; }
            set
            {
                aftertext = value;
                RaisePropertyChanged("AfterText");
            }
        }

        public string AuditTimestamp
        {
            get { return audittimestamp; }
            set
            {
                audittimestamp = value;
                RaisePropertyChanged("AuditTimestamp");
            }
        }

        public string AuditPatient
        {
            get { return auditpatient; }
            set
            {
                auditpatient = value;
                RaisePropertyChanged("AuditPatient");
            }
        }

        public string AuditEvent
        {
            get { return auditevent; }
            set
            {
                auditevent = value;
                RaisePropertyChanged("AuditEvent");
            }
        }

        public string AuditUser
        {
            get { return audituser; }
            set
            {
                audituser = value;
                RaisePropertyChanged("AuditUser");
            }
        }
    }
}
