namespace FM.Client.View.Presenters
{
    public interface IS80ManagePreparationsAndFreetextMedsPresenter
    {
        /// <summary>
        /// Opens a window that allows the user to manage both medication and freetext (legemiddel).
        /// </summary>
        void Show();
    }
}
