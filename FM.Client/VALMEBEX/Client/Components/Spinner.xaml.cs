/*
 * Plays the spinner storyboard only while the control is visible, starting it at construction if
 * already shown and switching it on or off at each visibility change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace VALMEBEX.Client.Components
{
	public partial class Spinner : UserControl
	{
		private readonly Storyboard storyboard;
		/// <summary>
		/// Tracks whether the storyboard is running, so it is never begun twice or removed when
		/// stopped.
		/// </summary>
		private bool isRunning;

		public Spinner()
		{
			InitializeComponent();
			storyboard = (Storyboard)FindResource("spinner");
			if (IsVisible)
			{
				StartAnimation();
			}
			IsVisibleChanged += OnVisibleChanged;
		}

		private void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsVisible)
			{
				StartAnimation();
			}
			else
			{
				StopAnimation();
			}
		}

		private void StartAnimation()
		{
			if (!isRunning)
			{
				// Begun as controllable, so the later Remove on the same element can stop it.
				storyboard.Begin(spinner_1, isControllable: true);
				isRunning = true;
			}
		}

		private void StopAnimation()
		{
			if (isRunning)
			{
				storyboard.Remove(spinner_1);
				isRunning = false;
			}
		}
	}
}
