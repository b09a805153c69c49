namespace VALMEBEX.Client.ViewModel.HelperClasses.Common
{
	/// <summary>
	///   Helper class for WPF ComboBoxes to make generic ComboBox Value - Description mapping
	/// </summary>
	public class ComboBoxElementItem<T> where T : struct
	{
		/// <summary>
		/// T is constrained to struct, so Value can never be null; display and tooltip are stored
		/// as given, and tooltip defaults to null.
		/// </summary>
		public ComboBoxElementItem(T value, string display, string elementTooltip = null)
		{
			Value = value;
			Display = display;
			Tooltip = elementTooltip;
		}

		/// <summary>
		/// Private setters mean all three values are fixed after construction.
		/// </summary>
		public T Value { get; private set; }

		public string Display { get; private set; }

		public string Tooltip { get; private set; }
	}
}
