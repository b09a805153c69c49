using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using StructureMap;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The main window's content (MainView): the navigator's current view with the open popups
    /// above it, the title bar, the user's own settings and the help key. The main window takes its
    /// size from the constants here.
    /// </summary>
    public class MainViewModel : NotifyPropertyChangedBase<MainViewModel>
    {
        public const int TargetWidth = 1200;
        public const int TargetHeight = 900;
        public const int MinimumSupportedWidth = 1024;
        public const int MinimumSupportedHeight = 768;

        private readonly IViewNavigator viewNavigator;
        private readonly IViewAndModelProvider provider;
        private readonly IHelpManager helpManager;
        private UIElement currentView;
        private IList<UIElement> popups = new List<UIElement>();

        /// <summary>
        /// MainView's XAML creates this view model, so its services come from the container.
        /// </summary>
        public MainViewModel()
            : this(ObjectFactory.GetInstance<IViewNavigator>(), ObjectFactory.GetInstance<IViewAndModelProvider>(), ObjectFactory.GetInstance<IHelpManager>())
        {
        }

        public MainViewModel(IViewNavigator viewNavigator, IViewAndModelProvider provider, IHelpManager helpManager)
        {
            this.viewNavigator = viewNavigator;
            this.provider = provider;
            this.helpManager = helpManager;
        }

        public string Title
        {
            get { return "eResept Forskrivningsmodul"; }
        }

        /// <summary>
        /// The topmost view that is not a popup.
        /// </summary>
        public UIElement CurrentView
        {
            get { return currentView; }
            private set
            {
                currentView = value;
                RaisePropertyChanged(x => x.CurrentView);
            }
        }

        /// <summary>
        /// The open popups, the last opened last (drawn on top).
        /// </summary>
        public IList<UIElement> Popups
        {
            get { return popups; }
            private set
            {
                popups = value;
                RaisePropertyChanged(x => x.Popups);
            }
        }

        public void RegisterEventHandlers()
        {
            viewNavigator.CurrentChanged += OnCurrentChanged;
            OnCurrentChanged(viewNavigator, EventArgs.Empty);
        }

        public void UnregisterEventHandlers()
        {
            viewNavigator.CurrentChanged -= OnCurrentChanged;
        }

        /// <summary>
        /// Opens the signed-in user's own information for editing.
        /// </summary>
        public void EditUserInfo()
        {
            viewNavigator.NavigateTo(provider.For<C02EditUserInformationViewModel>());
        }

        public void ShowContextSensitiveHelp()
        {
            helpManager.ShowContextSensitiveHelp();
        }

        private void OnCurrentChanged(object sender, EventArgs e)
        {
            CurrentView = viewNavigator.Current?.View;
            Popups = viewNavigator.Popups.Select(x => x.View).ToList();
        }
    }
}
