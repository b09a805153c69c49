/*
 * Asks the user for a template name in a dialog that requires text, then has IVibService create a
 * template from the given prescription.
 */
using FM.Client.Framework;
using FM.Client.Model;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses {
	public class CreateTemplateFromPrescription : ICreateTemplateFromPrescription {
		private readonly IMessageBoxPresenter messageBoxPresenter;
		private readonly IVibService vibService;

		public CreateTemplateFromPrescription(IMessageBoxPresenter messageBoxPresenter, IVibService vibService) {
			this.messageBoxPresenter = messageBoxPresenter;
			this.vibService = vibService;
		}

		public void CreateTemplate(System.Guid prescriptionId) {

			var properties = I18NProperties.Instance;

			// Item1 of the returned tuple is the pressed button's index and Item2 the entered
			// text.
			var button = messageBoxPresenter.ShowQuestionWithRequiredTextEntry(
				//show the dialog
				properties.S01To05CreateTemplateFromPrescriptionTitle,
				properties.S01To05CreateTemplateFromPrescriptionMessage,
				properties.S01To05CreateTemplateFromPrescriptionCaption,

				//setup the options
				MessageBoxButtons.Create(new string[] { properties.S01To05CreateTemplateFromPrescriptionContinueButtonText, properties.S01To05CreateTemplateFromPrescriptionCancelButtonText })
					.DefaultAndCancelButtonIndexesAre(0, 1)
			);

			// Index 0 is Continue, listed first; Cancel or a blank name such as "   " creates
			// nothing.
			if(button.Item1 == 0 && !string.IsNullOrWhiteSpace(button.Item2)) {
				// Failures from the service call are not caught here.
				vibService.CreateTemplateFromPrescription(new FM.Common.DataModel.PrescriptionTemplateData { Name = button.Item2, PrescriptionId = prescriptionId });
			}
		}
	}
}
