/*
 * An attached boolean property that, when true on a TextBox, moves the caret past the last
 * character the first time the box gets keyboard focus while holding non-blank text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VALMEBEX.Client.Components
{
	public class TextBoxBehaviors
	{
		private static readonly DependencyProperty MoveCaretToEndWhenInitialized =
			DependencyProperty.RegisterAttached("MoveCaretToEndWhenInitialized", typeof(bool), typeof(TextBoxBehaviors),
				new FrameworkPropertyMetadata(false, AttachBehavior));

		public static void SetMoveCaretToEndWhenInitialized(TextBox textBox, bool value)
		{
			textBox.SetValue(MoveCaretToEndWhenInitialized, value);
		}

		public static bool GetMoveCaretToEndWhenInitialized(TextBox textBox)
		{
			return (bool)textBox.GetValue(MoveCaretToEndWhenInitialized);
		}

		/// <summary>
		/// Property-changed callback that throws for any non-TextBox target, then adds or removes
		/// the focus handler to match the new value.
		/// </summary>
		private static void AttachBehavior(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (!(d is TextBox))
			{
				throw new Exception($"Cannot attach TextBox behavior to control of type '{d.GetType().Name}'");
			}
			if (!(e.NewValue is bool))
			{
				return;
			}
			if ((bool)e.NewValue)
			{
				(d as TextBox).GotKeyboardFocus += GotKeyboardFocus;
			}
			else
			{
				(d as TextBox).GotKeyboardFocus -= GotKeyboardFocus;
			}
		}

		private static void GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var textBox = sender as TextBox;
			if (textBox == null || string.IsNullOrWhiteSpace(textBox.Text))
			{
				return;
			}
			// The handler unhooks itself so the caret moves only once, while blank text leaves it
			// attached for a later focus.
			textBox.GotKeyboardFocus -= GotKeyboardFocus;
			textBox.CaretIndex = textBox.Text.Length;
		}
	}
}
