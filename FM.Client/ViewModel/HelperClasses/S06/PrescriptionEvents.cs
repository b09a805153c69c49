namespace FM.Client.ViewModel.HelperClasses.S06
{
    using FM.Common.ClientServerApi;

    /// <summary>
    /// Common functionality for prescription events related to history items.
    /// </summary>
    public abstract class PrescriptionEventBase
    {
        /// <summary>
        /// Event wrapped by the ViewModel.
        /// </summary>
        public LibHistoryItemEvent Event { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriptionEventBase"/> class.
        /// </summary>
        /// <param name="libHistoryItemEvent">
        /// The libHistoryItemEvent.
        /// </param>
        protected PrescriptionEventBase(LibHistoryItemEvent libHistoryItemEvent)
        {
            // The event is stored as given. Subclasses differ only by type, which lets the view
            // choose a template for each kind of event.
            this.Event = libHistoryItemEvent;
        }
    }

    /// <summary>
    /// The prescription issued with change.
    /// </summary>
    public class PrescriptionIssuedWithChange : PrescriptionEventBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriptionIssuedWithChange"/> class.
        /// </summary>
        /// <param name="renewal">
        /// The renewal.
        /// </param>
        public PrescriptionIssuedWithChange(LibHistoryItemRenewal renewal)
            : base(renewal)
        {
        }
    }

    /// <summary>
    /// The prescription issued without change.
    /// </summary>
    public class PrescriptionIssuedWithoutChange : PrescriptionEventBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriptionIssuedWithoutChange"/> class.
        /// </summary>
        /// <param name="renewal">
        /// The renewal.
        /// </param>
        public PrescriptionIssuedWithoutChange(LibHistoryItemRenewal renewal)
            : base(renewal)
        {
        }
    }

    /// <summary>
    /// The prescription items caption.
    /// </summary>
    public class PrescriptionItemsCaption
    {
        /// <summary>
        /// Gets the Text.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriptionItemsCaption"/> class.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        public PrescriptionItemsCaption(string text)
        {
            this.Text = text;
        }
    }
}
