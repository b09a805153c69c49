using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S34;
using FM.Common.ClientServerApi.Admin;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The application server's system parameters (S34): the parameters the server holds
    /// (IGenericAdminService.GetConfig), by view group, edited as text and saved together
    /// (UpdateConfig: the changed values, the AK items as loaded). The server takes them in at its
    /// next start, which the user is told after saving.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS34)]
    public class S34EditSystemParameterViewModel : ViewModelBase<S34EditSystemParameterViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IGenericAdminService adminService;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        private IList<SystemParameterItem> parameters = new List<SystemParameterItem>();
        private IList<AKDataItem> akDataItems = new List<AKDataItem>();
        private bool isServerRestartPending;

        public S34EditSystemParameterViewModel(IViewNavigator navigator, IGenericAdminService adminService, IMessageBoxPresenter messageBoxPresenter)
        {
            this.navigator = navigator;
            this.adminService = adminService;
            this.messageBoxPresenter = messageBoxPresenter;
            Load();
        }

        public string Title
        {
            get { return I18N.S34AdvancedTabItemHeader; }
        }

        /// <summary>
        /// The parameters by view group, then by id.
        /// </summary>
        public IList<SystemParameterItem> Parameters
        {
            get { return parameters; }
            set { parameters = value; RaisePropertyChanged(x => x.Parameters); }
        }

        /// <summary>
        /// Saved changes wait for the server's restart (S34ServerRestart).
        /// </summary>
        public bool IsServerRestartPending
        {
            get { return isServerRestartPending; }
            set { isServerRestartPending = value; RaisePropertyChanged(x => x.IsServerRestartPending); }
        }

        public bool CanSave
        {
            get { return Parameters.Any(x => x.IsChanged); }
        }

        public void Load()
        {
            var config = adminService.GetConfig();
            var systemParameters = config != null && config.SystemParameters != null
                ? config.SystemParameters.Values
                : Enumerable.Empty<ConfigurationDataItem>();
            Parameters = systemParameters.Select(x => new SystemParameterItem(x))
                .OrderBy(x => x.Group).ThenBy(x => x.Constant).ToList();
            foreach (var parameter in Parameters)
            {
                parameter.PropertyChanged += (s, e) => RaisePropertyChanged(x => x.CanSave);
            }
            akDataItems = config != null && config.AKDataItems != null ? config.AKDataItems : new List<AKDataItem>();
            RaisePropertyChanged(x => x.CanSave);
        }

        /// <summary>
        /// Saves the changed parameters; on success the user is reminded to restart the server.
        /// </summary>
        public void Save()
        {
            var changed = Parameters.Where(x => x.IsChanged).ToList();
            if (!changed.Any())
            {
                return;
            }

            var values = changed.ToDictionary(x => x.Constant, x => x.Value ?? string.Empty);
            var akItems = akDataItems.GroupBy(x => x.Id).ToDictionary(x => x.Key, x => x.First().Type);
            if (adminService.UpdateConfig(values, akItems))
            {
                changed.ForEach(x => x.MarkSaved());
                IsServerRestartPending = true;
                messageBoxPresenter.ShowNotification(I18N.S34ServerRestart, I18N.S34RememberToRestart);
            }
            else
            {
                messageBoxPresenter.ShowNotification(I18N.S34ErrorWhenSaving, I18N.S34ErrorWhenSaving);
            }
            RaisePropertyChanged(x => x.CanSave);
        }

        public void Cancel()
        {
            navigator.Close(this);
        }
    }
}
