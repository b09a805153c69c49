/*
 * Code-behind for the general comment editor. It moves keyboard focus to the comment text box once
 * the control is loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S82InsertEditGeneralCommentView.xaml
    /// </summary> 
    public partial class S82InsertEditGeneralCommentView : UserControl
    {
        public S82InsertEditGeneralCommentView()
        {
            InitializeComponent();
            // Focus is set on Loaded, when the control's elements exist in the visual tree.
            Loaded += (sender, e) => FocusManager.SetFocusedElement(this, M25CommentTextbox);
        }
    }
}
