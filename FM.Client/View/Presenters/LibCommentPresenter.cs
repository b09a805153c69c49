/*
 * Opens the lib comment editor and the delete confirmation as blocking dialogs, and lets a caller
 * delete a comment through the editor's view model. Each dialog method pairs a DispatcherFrame
 * with the navigator. The second callback copies the result out and clears frame.Continue.
 * Dispatcher.PushFrame runs a nested message loop until then, so the method returns only after
 * that callback has run.
 */
using System;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public class LibCommentPresenter : ViewModelPresenterBase, ILibCommentPresenter
    {
        public LibCommentPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public void ShowFromLibDetail(LibListItem listItem)
        {
            var frame = new DispatcherFrame();
            var s08 = this.provider.For<S08LibCommentEditorViewModel>();
            this.navigator.NavigateTo(s08, vm => vm.Initialize(listItem.Name, listItem.LibComment, listItem.Id, false), vm =>
            {
                if (vm.CommentWasDeleted)
                {
                    // A deletion clears the item's comment. When nothing was deleted and no
                    // comment came back, the item keeps its old comment.
                    listItem.LibComment = null;
                }
                else if (vm.Comment != null)
                {
                    listItem.LibComment = vm.Comment;
                }

                frame.Continue = false;
            }, false);

            Dispatcher.PushFrame(frame);
        }


        /// <summary>
        /// Deletes a LibComment when already in the view
        /// </summary>
        public bool DeleteLibComment(Guid commentId)
        {
            var s08 = this.provider.For<S08LibCommentEditorViewModel>();
            // Calls into the editor view model from the provider directly, with no navigation, and
            // passes its result on.
            return s08.ViewModel.DeleteLibComment(commentId);
        }

        public bool ConfirmLibCommentDelete(LibCommentItem comment, string medicineName)
        {
            var frame = new DispatcherFrame();
            bool ret = false;
            var s63 = this.provider.For<S63ConfirmLibCommentDeleteViewModel>();
            this.navigator.NavigateTo(s63,
                vm => vm.Initialize(comment, medicineName),
                vm =>
                {
                    ret = vm.DeleteComment;
                    frame.Continue = false;
                }, false);

            Dispatcher.PushFrame(frame);
            return ret;
        }
    }
}
