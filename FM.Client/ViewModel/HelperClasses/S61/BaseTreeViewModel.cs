/*
 * Base for nodes of a tree view model. Subclasses supply a Name, an Id and a lookup of a
 * descendant node by Id, while this class holds the expanded and selected state and raises
 * PropertyChanged for each change. The callback given to the constructor is called with the node
 * whenever IsSelected is set to true, so the owner can follow the current node.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses.S61
{
    public abstract class BaseTreeViewModel : INotifyPropertyChanged
    {
        #region Private fields

        private bool isExpanded;
        private bool isSelected;
        protected Action<BaseTreeViewModel> SelectedAction;

        #endregion Private fields

        #region Abstract properties

        public abstract String Name { get; }
        public abstract Guid Id { get; }

        #endregion Abstract properties

        #region Abstract methods

        public abstract BaseTreeViewModel GetDescendantById(Guid nodeId);

        #endregion Abstract methods

        #region Constructors

        protected BaseTreeViewModel(Action<BaseTreeViewModel> selectedAction)
        {
            this.SelectedAction = selectedAction;
        }

        #endregion Constructors

        #region INotifyPropertyChanged events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion INotifyPropertyChanged events

        #region Public properties
        
        public bool IsExpanded
        {
            get { return this.isExpanded; }
            // The event is raised on every set, even when the value does not change.
            set
            {
                this.isExpanded = value;
                this.OnPropertyChanged("IsExpanded");
            }
        }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;
                this.OnPropertyChanged("IsSelected");
                // Runs after the change notification and only for a true value. Clearing the
                // selection never calls SelectedAction, which may also be null.
                if (this.isSelected && this.SelectedAction != null)
                {
                    this.SelectedAction(this);
                }
            }
        }

        #endregion Public properties

        #region Protected methods

        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        #endregion Protected methods
    }
}
