using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// After a template used by prescription protocols was edited (the old version kept as a
    /// copy), S76 lets the user choose for each protocol whether it uses the edited template or
    /// keeps the old version. Protocols keeping it are pointed at the copy; when none keeps it, the
    /// copy is to be deleted (DeleteCopy; the S76 presenter deletes it).
    /// </summary>
    [HelpContext(HelpContexts.ScreenS76)]
    public class S76LinkTemplateToProtocolsViewModel : ViewModelBase<S76LinkTemplateToProtocolsViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IPrescriptionProtocolService protocolService;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        private Guid editedTemplateId;
        private Guid oldVersionTemplateId;
        private string title;

        public S76LinkTemplateToProtocolsViewModel(IViewNavigator navigator, IPrescriptionProtocolService protocolService, IMessageBoxPresenter messageBoxPresenter)
        {
            this.navigator = navigator;
            this.protocolService = protocolService;
            this.messageBoxPresenter = messageBoxPresenter;
            Protocols = new ObservableCollection<ProtocolTemplateChoice>();
        }

        public string Title
        {
            get { return title; }
            private set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string NewTemplateName { get; private set; }

        public string OldTemplateName { get; private set; }

        public ObservableCollection<ProtocolTemplateChoice> Protocols { get; private set; }

        /// <summary>
        /// True when no protocol keeps the old version: its copy is not needed.
        /// </summary>
        public bool DeleteCopy { get; private set; }

        public ICommand OkClick
        {
            get { return Command.Is(Ok); }
        }

        public void InitializeForLinking(IList<PrescriptionProtocol> affectedProtocols, Guid templateId, Guid oldTemplateId, string newTemplateName, string oldTemplateName)
        {
            editedTemplateId = templateId;
            oldVersionTemplateId = oldTemplateId;
            NewTemplateName = newTemplateName;
            OldTemplateName = oldTemplateName;
            Title = newTemplateName;
            Protocols = new ObservableCollection<ProtocolTemplateChoice>((affectedProtocols ?? new List<PrescriptionProtocol>()).Select(x => new ProtocolTemplateChoice(x)));
            RaisePropertyChanged(() => Protocols);
            DeleteCopy = false;
        }

        /// <summary>
        /// Points the protocols that keep the old version at its copy, and closes.
        /// </summary>
        public void Ok()
        {
            var keepingOld = Protocols.Where(x => !x.UseEditedTemplate).Select(x => x.Protocol).ToList();
            foreach (var protocol in keepingOld)
            {
                protocol.Templates = (protocol.Templates ?? new List<Guid>())
                    .Select(id => id == editedTemplateId ? oldVersionTemplateId : id)
                    .ToList();
            }

            DeleteCopy = !keepingOld.Any();
            if (!keepingOld.Any())
            {
                navigator.Close(this);
                return;
            }

            protocolService.UpdateTemplateLists(keepingOld, result =>
            {
                if (!result.Successful)
                {
                    messageBoxPresenter.ShowNotification(Title, result.ErrorMessage ?? (result.Exception != null ? result.Exception.Message : null));
                    return;
                }

                navigator.Close(this);
            });
        }
    }

    /// <summary>
    /// One protocol and whether it uses the edited template (the default) or keeps the old version.
    /// </summary>
    public class ProtocolTemplateChoice : ViewModelBase<ProtocolTemplateChoice>
    {
        private bool useEditedTemplate = true;

        public ProtocolTemplateChoice(PrescriptionProtocol protocol)
        {
            Protocol = protocol;
        }

        public PrescriptionProtocol Protocol { get; private set; }

        public string Name
        {
            get { return Protocol.Name; }
        }

        public bool UseEditedTemplate
        {
            get { return useEditedTemplate; }
            set
            {
                useEditedTemplate = value;
                RaisePropertyChanged(() => UseEditedTemplate);
            }
        }
    }
}
