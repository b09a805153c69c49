/*
 * Abstract view-model base for template rows, exposing the template id, template name and item id
 * of an item that subclasses supply. It raises PropertyChanged when Expanded or IsChecked is
 * assigned and turns Scope into localized text. Its warnings command passes the item id to an
 * optional callback. The generic subclass stores a typed item and copies its Scope. CreateInstance
 * chooses the concrete row class from the item's runtime type.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public abstract class BaseTemplateItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Optional callback; when it is null the warnings command does nothing.
        /// </summary>
        private readonly Action<Guid> showWarningsClicked;
        private bool expanded;
        private bool isChecked;

        public FM.Client.ViewModel.I18NProperties I18N { get; private set; }

        /// <summary>
        /// If UntypedItem is not used and some implementing types do not
        /// have this in common it is recommended to move this code to the implementation class
        /// </summary>
        protected abstract VibItemInfoBase UntypedItem { get; }

        protected BaseTemplateItem(I18NProperties i18N, Action<Guid> showWarningsClicked = null)
        {
            this.showWarningsClicked = showWarningsClicked;
            I18N = i18N;
        }

        /// <summary>
        /// These three return null whenever UntypedItem is null, for example after the i18N-only
        /// constructor below, which never sets Item.
        /// </summary>
        public string TemplateId => UntypedItem != null ? UntypedItem.TemplateId : null;
        public string TemplateName => UntypedItem != null ? UntypedItem.TemplateName : null;
        public Guid? VibItemId => UntypedItem == null ? (Guid?)null : UntypedItem.VibItemId;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        public bool Expanded
        {
            get { return expanded; }
            set
            {
                // Raises the event even when the value is unchanged, so every assignment refreshes
                // bindings.
                expanded = value;
                OnPropertyChanged("Expanded");
            }
        }

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// A new command object is built on each read of this property.
        /// </summary>
        public ICommand ShowWarningsClicked => new ActionCommand(ShowWarnings);

        private void ShowWarnings()
        {
            // Does nothing without a callback or when there is no item id.
            if (showWarningsClicked != null && VibItemId.HasValue)
            {
                showWarningsClicked(VibItemId.Value);
            };
        }

        public TemplateScope Scope { get; set; }
        
        public string TemplateScopeDescription
        {
            get
            {
                // Any Scope value other than these two falls through to the undefined text.
                switch (Scope)
                {
                    case TemplateScope.UserScope:
                        return I18N.S75TemplateScopeUser;
                    case TemplateScope.OrganizationScope:
                        return I18N.S75TemplateScopeOrganization;
                }

                return I18N.S75TemplateScopeUndefinded;
            }
        }

        public bool IsNotFirstItem { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public abstract class BaseTemplateItem<TItemInfo> : BaseTemplateItem where TItemInfo : VibItemInfoBase
    {
        protected override VibItemInfoBase UntypedItem
        {
            get { return Item; }
        }

        protected TItemInfo Item { get; set; }

        /// <summary>
        /// Leaves Item null and Scope at its default, so the item-derived properties return null.
        /// </summary>
        protected BaseTemplateItem(I18NProperties i18N) : base(i18N)
        {
        }

        /// <summary>
        /// item must not be null because item.Scope is read; isChecked defaults to true.
        /// </summary>
        protected BaseTemplateItem(TItemInfo item, I18NProperties i18N, bool expanded = false, bool isChecked = true, Action<Guid> showWarningClicked = null) : base(i18N, showWarningClicked)
        {
            Item = item;
            Expanded = expanded;
            IsChecked = isChecked;
            Scope = item.Scope;
        }

        /// <summary>
        /// A Lib item receives every argument, while Nib and Fib items receive only expanded, so
        /// they stay checked and get no warnings callback. Any other type, or a null item, returns
        /// null.
        /// </summary>
        public static BaseTemplateItem CreateInstance(TItemInfo item, I18NProperties i18N, bool expanded = false, bool isChecked = true, Action<Guid> showWarningsClicked = null, ICaveTooltipDecorator caveTooltipDecorator = null)
        {
            if (item is LibItemInfo)
            {
                return new LibTemplateItem(item as LibItemInfo, i18N, expanded, isChecked, showWarningsClicked, caveTooltipDecorator);
            }
            if (item is NibItemInfo)
            {
                return new NibTemplateItem(item as NibItemInfo, i18N, expanded);
            }
            if (item is FibItemInfo)
            {
                return new FibTemplateItem(item as FibItemInfo, i18N, expanded);
            }

            return null;
        }
    }
}
