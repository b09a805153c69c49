using System;
using FM.Client.ViewModel.HelperClasses.S01;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    /// <summary>
    /// Class used to store settings for the LIB comment view and view model.
    /// </summary>
    public class LibCommentEditorSettings
    {
        /// <summary>
        /// If set to true, the text selector and the save and close buttons will hide. The text in the text box will also
        /// be in read only mode.
        /// 
        /// Also, if somethings is changed before closing the LIB comment editor, the user will not be asked if he or she wants to save.
        /// </summary>
        public bool ReadOnlyMode { get; set; }

        /// <summary>
        /// Defines if the LIB comment should have a delete option and a delete button needed to delete the lib comment, only
        /// applies if <see cref="ReadOnlyMode"/> is false.
        /// 
        /// Handled if the delete button and delete option is clicked. The method receives the Id of the <see cref="LibListItem"/>
        /// in question.
        /// </summary>
        public Func<Guid, bool> DeleteButtonHandler { get; set; }

        /// <summary>
        /// Defines if the LIB comment should have a edit option and a edit button available, only applies if <see cref="ReadOnlyMode"/> is false.
        /// 
        /// Handled if the edit option or edit button is clicked. The method receives the <see cref="LibListItem"/> that
        /// was selected.
        /// 
        /// If null, no edit option or edit button in the LIB comment editor is available, even if <see cref="ReadOnlyMode"/> 
        /// is set to false.
        /// </summary>
        public Action<LibListItem> EditButtonHandler { get; set; }
    }
}
