/*
 * Loads the comment editor layout and, once the view has loaded, gives CommentTextBox logical
 * focus so typing lands there.
 */
using System.Windows;
using System.Windows.Input;


namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S08LibCommentEditorView.xaml
    /// </summary>
    public partial class S08LibCommentEditorView
    {
        public S08LibCommentEditorView()
        {
            InitializeComponent();
            Loaded += (sender, e) => FocusManager.SetFocusedElement(this, CommentTextBox);
        }
    }
}
