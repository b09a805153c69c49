/*
 * A user control that runs the "spinner" storyboard resource on its spinner_1 element only while
 * the control is visible. It starts the animation during construction if the control is already
 * visible and then toggles it from IsVisibleChanged.
 */
namespace VALMEBEX.DataExporter.Components
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Interaction logic for spinner.xaml
    /// </summary>
    public partial class Spinner : UserControl
    {
        private readonly Storyboard storyboard;
        /// <summary>
        /// Guards Begin and Remove so that visibility changes never start a second run or remove a
        /// run that isn't active.
        /// </summary>
        private bool isRunning;

        /// <summary>
        /// Initializes a new instance of the <see cref="Spinner"/> class.
        /// initializes an instance of the spinner class and starts the animation. 
        /// </summary>
        public Spinner()
        {
            this.InitializeComponent();
            this.storyboard = (Storyboard)this.FindResource("spinner");
            if (this.IsVisible)
            {
                this.StartAnimation();
            }

            this.IsVisibleChanged += this.OnVisibleChanged;
        }

        private void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                this.StartAnimation();
            }
            else
            {
                this.StopAnimation();
            }
        }

        private void StartAnimation()
        {
            if (!this.isRunning)
            {
                // The true argument makes the storyboard controllable, which lets Remove stop it
                // later for the same target.
                this.storyboard.Begin(this.spinner_1, true);
                this.isRunning = true;
            }
        }

        private void StopAnimation()
        {
            if (this.isRunning)
            {
                // Removing the storyboard stops its clocks and returns the animated properties to
                // their non-animated values.
                this.storyboard.Remove(this.spinner_1);
                this.isRunning = false;
            }
        }
    }
}
