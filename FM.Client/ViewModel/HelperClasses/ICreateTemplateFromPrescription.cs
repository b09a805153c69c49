namespace FM.Client.ViewModel.HelperClasses {
	/// <summary>
	/// Interface of the class that helps create a <see cref="ViewModel.Templates.Template"/> from a <see cref="ViewModel.MedicationUpdatePage.V90.Prescription"/>
	/// </summary>
	public interface ICreateTemplateFromPrescription {

		/// <summary>
		/// Start the process of creating a template
		/// </summary>
		void CreateTemplate(System.Guid prescriptionId);
	}
}
