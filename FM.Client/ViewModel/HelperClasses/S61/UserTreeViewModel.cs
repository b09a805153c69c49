namespace FM.Client.ViewModel.HelperClasses.S61
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// The user tree view model.
    /// </summary>
    public class UserTreeViewModel : BaseTreeViewModel
    {
        private readonly string name;
        private readonly Guid id;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserTreeViewModel"/> class.
        /// </summary>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="selectedAction">
        /// The selected Action.
        /// </param>
        public UserTreeViewModel(string name, Guid id, Action<BaseTreeViewModel> selectedAction)
            : base(selectedAction)
        {
            this.name = name;
            this.id = id;
        }

        /// <summary>
        /// Gets the children.
        /// </summary>
        public ObservableCollection<UserTreeViewModel> Children
        {
            // A user is always a leaf. A new empty collection is returned on each read, so nothing
            // added to it is kept.
            get { return new ObservableCollection<UserTreeViewModel>(); }
        }

        /// <inheritdoc />
        public override string Name
        {
            get { return this.name; }
        }

        /// <inheritdoc />
        public override Guid Id
        {
            get { return this.id; }
        }

        /// <inheritdoc />
        public override BaseTreeViewModel GetDescendantById(Guid nodeId)
        {
            // A leaf can match only itself.
            return this.Id == nodeId ? this : null;
        }
    }
}
