/*
 * Undoes vib items for a patient after an optional user confirmation. Both Undo overloads first
 * offer to delete the item's latest lib comment, then hand the undo to the vib service and report
 * its response through a callback; the recall undo calls the service and returns its response.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using FM.Client.ViewModel.HelperClasses.S09;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses
{
	/// <summary>
	///    Class responsible for handling vib item undo-functionality
	/// </summary>
	public class VibItemUndoer : IUndoVibItems
	{
		private readonly IMessageBoxPresenter messageBoxPresenter;
		private readonly IVibService vibService;
		private readonly ILibCommentService libCommentService;
		private readonly ILibCommentPresenter libCommentPresenter;

		public VibItemUndoer(IMessageBoxPresenter messageBoxPresenter, IVibService vibService, ILibCommentService libCommentService, ILibCommentPresenter libCommentPresenter)
		{
			this.messageBoxPresenter = messageBoxPresenter;
			this.vibService = vibService;
			this.libCommentService = libCommentService;
			this.libCommentPresenter = libCommentPresenter;
		}

		public void Undo(Guid vibItemId, Guid patientId, bool showConfirmationDialog, bool returnSamstemmingItem, Action<VibItemUndoResponse, VibItemUndoResponse> callback)
		{
			// A ShowQuestion result of 0 is the first button, continue; cancelling skips the undo
			// and the callback never runs.
			if (!showConfirmationDialog || messageBoxPresenter.ShowQuestion(I18NProperties.Instance.S01To05UndoHeader, I18NProperties.Instance.S01To05UndoQuestion, MessageBoxButtons.Create(I18NProperties.Instance.S01To05UndoContinueButtonText, I18NProperties.Instance.S01To05UndoCancelButtonText)) == 0)
			{
				// Runs before the service undo, so a confirmed comment deletion stands even if the
				// undo then fails.
				RemoveLibCommentIfNeeded(vibItemId);
				vibService.Undo(vibItemId, patientId, returnSamstemmingItem, result =>
				{
					// A failed or empty result is dropped without any callback.
					if (result.Successful)
					{
						if (callback != null && result.Value != null)
						{
							callback(result.Value.Item1, result.Value.Item2);
						}
					}
				});
			}
		}

		public void Undo(Guid vibItemId, Guid patientId, bool showConfirmationDialog, bool returnSamstemmingItem, SamstemmingUndoInfo undoInfo, bool rejectUndoing, bool hasPatientDischarge, Action<SamstemmingUndoInfo> callback)
		{
			var i18n = I18NProperties.Instance;
			// When rejectUndoing is set, the dialog asks to reject a samstemming draft instead of
			// undoing.
			var title = rejectUndoing ? i18n.S01To05RejecSamstemmingDrafttHeader : i18n.S01To05UndoHeader;
			var message = rejectUndoing ? i18n.S01To05RejectSamstemmingDraftQuestion : i18n.S01To05UndoQuestion;
			var buttons = rejectUndoing ? MessageBoxButtons.Create(i18n.S01To05RejectSamstemmingDraftContinueButtonText, i18n.S01To05RejectSamstemmingDraftCancelButtonText) :
				MessageBoxButtons.Create(i18n.S01To05UndoContinueButtonText, i18n.S01To05UndoCancelButtonText);
			if (!showConfirmationDialog || messageBoxPresenter.ShowQuestion(title, message, buttons) == 0)
			{
				RemoveLibCommentIfNeeded(vibItemId);
				vibService.Undo(vibItemId, patientId, returnSamstemmingItem, result =>
				{
					// set undoResponse for passing to patient state-save
					if (callback != null && result.Value != null)
					{
						// Successful is not checked here: any non-null value is written into the
						// caller's undoInfo, so undoInfo must not be null at that point.
						undoInfo.UndoResponse = result.Value;
						callback(undoInfo);
					}
				});
			}
		}

		/// <summary>
		/// Deletes only when a latest comment with a non-empty id exists, the item is found and has
		/// a previous vib item, and the user confirms through the lib comment presenter.
		/// </summary>
		private void RemoveLibCommentIfNeeded(Guid vibItemId)
		{
			LibCommentItem libCommentItem = libCommentService.GetLatestForPrescription(vibItemId);
			VibItem vibItem = vibService.GetVibItem(vibItemId, true);
			if (libCommentItem != null && libCommentItem.Id != Guid.Empty && vibItem != null && vibItem.PreviousVibItemId != Guid.Empty  && libCommentPresenter.ConfirmLibCommentDelete(libCommentItem, vibItem.PrescriptionName))
			{				
				libCommentService.Delete(libCommentItem.Id);
			}
		}

		public VibItemUndoResponse UndoPendingRecallByMessageId(Guid patientId, string reseptId, bool confirmWithUser = true)
		{
			// Unlike the Undo overloads, this returns the service's response directly, or null
			// when the user declines.
			if (!confirmWithUser || messageBoxPresenter.ShowQuestion(I18NProperties.Instance.S01To05UndoHeader, I18NProperties.Instance.S01To05UndoQuestion, MessageBoxButtons.Create(I18NProperties.Instance.S01To05UndoContinueButtonText, I18NProperties.Instance.S01To05UndoCancelButtonText)) == 0)
			{
				return vibService.UndoPendingRecallByMessageId(patientId, reseptId);
			}
			return null;
		}
	}
}
