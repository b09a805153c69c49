namespace FM.Client.ViewModel.HelperClasses.S61
{
    using System;

    /// <summary>
    /// View model for selecting global
    /// </summary>
    public class GlobalTreeViewModel : BaseTreeViewModel
    {
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalTreeViewModel"/> class.
        /// </summary>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="selectedAction">
        /// The selected Action.
        /// </param>
        public GlobalTreeViewModel(string name, Action<BaseTreeViewModel> selectedAction)
            : base(selectedAction)
        {
            this.name = name;
        }

        /// <inheritdoc />
        public override string Name
        {
            get { return this.name; }
        }

        /// <inheritdoc />
        public override Guid Id
        {
            // The global scope has no real id, so Guid.Empty stands for it; a lookup with
            // Guid.Empty therefore matches this node and no other node here.
            get { return Guid.Empty; }
        }

        /// <inheritdoc />
        public override BaseTreeViewModel GetDescendantById(Guid nodeId)
        {
            // This node has no children, so the search ends here: it returns itself on a match and
            // null otherwise.
            return this.Id == nodeId ? this : null;
        }
    }
}
