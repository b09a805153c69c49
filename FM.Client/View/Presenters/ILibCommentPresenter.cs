/*
 * Presents comments on medication list items. It opens them from a LibListItem detail, deletes one
 * by id, and confirms a delete given the item and a medicine name. Both delete-related calls
 * return a bool.
 */
using System;
using FM.Common.DataModel;
using FM.Client.ViewModel.HelperClasses.S01;

namespace FM.Client.View.Presenters
{
    public interface ILibCommentPresenter
    {
        void ShowFromLibDetail(LibListItem listItem);

        bool DeleteLibComment(Guid commentId);
        
        bool ConfirmLibCommentDelete(LibCommentItem listItem, string medicineName);

    }
}
