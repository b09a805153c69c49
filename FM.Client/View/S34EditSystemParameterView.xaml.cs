/*
 * Code-behind for a WPF user control that edits system parameters. It filters typed and pasted
 * input in numeric text boxes and switches the cursor over a close element. It also focuses newly
 * added hyperlink boxes and keeps each role's FromAssistant double-sign checkbox in step with its
 * parent DoubleSign privilege. The checkbox handlers find the dependent checkbox by walking up to
 * the enclosing GroupBox and searching its CheckBox descendants by the Id of each DataContext, so
 * both checkboxes must sit in the same GroupBox.
 */
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMEBEX.Client.View.HelperClasses;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.View
{
	/// <summary>
	/// Interaction logic for S34EditSystemParameterView.xaml
	/// </summary>
	public partial class S34EditSystemParameterView : UserControl
	{
		public S34EditSystemParameterView()
		{
			InitializeComponent();
		}

		private void CloseTestMessage_MouseEnter(object sender, MouseEventArgs e)
		{
			this.Cursor = System.Windows.Input.Cursors.Hand;
		}

		private void CloseTestMessage_MouseLeave(object sender, MouseEventArgs e)
		{
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}

		private void NumericTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			var control = sender as TextBox;
			if (control != null)
			{
				// If the trimmed text fails the positive-number check, the whole box is cleared
				// rather than cut back to its valid part. Setting Text raises TextChanged again,
				// this time with an empty string.
				if (!ValidationHelper.IsTextAllowedPositiveNumbers(control.Text.Trim(), false))
				{
					control.Text = "";
				}
			}
			// TextChanged bubbles, so marking it handled keeps ancestor handlers from also
			// reacting to this box.
			e.Handled = true;
		}

		private void PositiveIntegerTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			// Setting Handled to true swallows the keystroke, so rejected characters never reach
			// the box. This covers typing only, which is why pasting has its own handler.
			e.Handled = !ValidationHelper.IsTextAllowed(e.Text);
		}

		private void PositiveIntegerTextBox_Pasting(object sender, DataObjectPastingEventArgs e)
		{
			// Non-string clipboard content is refused outright, and string content is pasted only
			// if the whole text passes the same check as typed input.
			if (e.DataObject.GetDataPresent(typeof(String)))
			{
				String text = (String)e.DataObject.GetData(typeof(String));
				if (!ValidationHelper.IsTextAllowed(text))
				{
					e.CancelCommand();
				}
			}
			else
			{
				e.CancelCommand();
			}
		}

		/// <summary>
		/// Moves keyboard focus to the sender, cast to TextBox, so the user can type straight into
		/// the new hyperlink box.
		/// </summary>
		private void NewHyperlinkAdded(object sender, EventArgs e)
		{
			(sender as TextBox).Focus();
		}

		private void RolePrivilegesDependencyChecked(object sender, RoutedEventArgs e)
		{
			var checkbox = sender as CheckBox;
			if (checkbox != null)
			{
				var roleCheckbox = checkbox.DataContext as RoleCheckboxControlItem;

				if (roleCheckbox != null)
				{
					// Only the three DoubleSign Ids have a dependent. For example, checking
					// "Privilege.Nurse.DoubleSign" enables
					// "Privilege.Nurse.DoubleSign.FromAssistant" but leaves its checked state as
					// it was.
					switch (roleCheckbox.Id)
					{
						case "Privilege.Nurse.DoubleSign":
							var nurseGroupBox = checkbox.FindAncestor<GroupBox>();
							// FirstOrDefault takes the first match, and the null-conditional chain
							// turns a missing GroupBox or dependent into a silent no-op.
							var nurseFromAssistantCheckbox = nurseGroupBox?.FindChildren<CheckBox>()?.FirstOrDefault(x => (x.DataContext as RoleCheckboxControlItem)?.Id == "Privilege.Nurse.DoubleSign.FromAssistant");
							if (nurseFromAssistantCheckbox != null)
								nurseFromAssistantCheckbox.IsEnabled = true;
							break;
						case "Privilege.Midwife.DoubleSign":
							var midwifeGroupBox = checkbox.FindAncestor<GroupBox>();
							var midwifeFromAssistantCheckbox = midwifeGroupBox?.FindChildren<CheckBox>()?.FirstOrDefault(x => (x.DataContext as RoleCheckboxControlItem)?.Id == "Privilege.Midwife.DoubleSign.FromAssistant");
							if (midwifeFromAssistantCheckbox != null)
								midwifeFromAssistantCheckbox.IsEnabled = true;
							break;
						case "Privilege.Helsesøster.DoubleSign":
							var helseSøsterGroupBox = checkbox.FindAncestor<GroupBox>();
							var helseSøsterFromAssistantCheckbox = helseSøsterGroupBox?.FindChildren<CheckBox>()?.FirstOrDefault(x => (x.DataContext as RoleCheckboxControlItem)?.Id == "Privilege.Helsesøster.DoubleSign.FromAssistant");
							if (helseSøsterFromAssistantCheckbox != null)
								helseSøsterFromAssistantCheckbox.IsEnabled = true;
							break;
						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// Mirror of the Checked handler: unchecking a DoubleSign privilege clears and disables its
		/// FromAssistant checkbox, so that grant cannot stay on without its parent.
		/// </summary>
		private void RolePrivilegesDependencyUnChecked(object sender, RoutedEventArgs e)
		{
			var checkbox = sender as CheckBox;
			var roleCheckbox = checkbox?.DataContext as RoleCheckboxControlItem;
			if (roleCheckbox != null)
			{
				switch (roleCheckbox.Id)
				{
					case "Privilege.Nurse.DoubleSign":
						var nurseGroupBox = checkbox.FindAncestor<GroupBox>();
						var nurseFromAssistantCheckbox = nurseGroupBox?.FindChildren<CheckBox>()?.FirstOrDefault(x => (x.DataContext as RoleCheckboxControlItem)?.Id == "Privilege.Nurse.DoubleSign.FromAssistant");
						if (nurseFromAssistantCheckbox != null)
						{
							nurseFromAssistantCheckbox.IsChecked = false;
							nurseFromAssistantCheckbox.IsEnabled = false;
						}
						break;
					case "Privilege.Midwife.DoubleSign":
						var midwifeGroupBox = checkbox.FindAncestor<GroupBox>();
						var midwifeFromAssistantCheckbox = midwifeGroupBox?.FindChildren<CheckBox>()?.FirstOrDefault(x => (x.DataContext as RoleCheckboxControlItem)?.Id == "Privilege.Midwife.DoubleSign.FromAssistant");
						if (midwifeFromAssistantCheckbox != null)
						{
							midwifeFromAssistantCheckbox.IsChecked = false;
							midwifeFromAssistantCheckbox.IsEnabled = false;
						}
						break;
					case "Privilege.Helsesøster.DoubleSign":
						var helseSøsterGroupBox = checkbox.FindAncestor<GroupBox>();
						var helseSøsterFromAssistantCheckbox = helseSøsterGroupBox?.FindChildren<CheckBox>()?.FirstOrDefault(x => (x.DataContext as RoleCheckboxControlItem)?.Id == "Privilege.Helsesøster.DoubleSign.FromAssistant");
						if (helseSøsterFromAssistantCheckbox != null)
						{
							helseSøsterFromAssistantCheckbox.IsChecked = false;
							helseSøsterFromAssistantCheckbox.IsEnabled = false;
						}
						break;
					default:
						break;
				}
			}
		}
	}
}
