/*
 * Deletes a VibItem only after the user confirms and picks a deletion reason. It returns whether
 * the item was deleted and the item the service reports as next.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses
{
    public class VibItemDeleter : IDeleteVibItem
    {
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IVibService vibService;
        private readonly I18NProperties i18N;
        
        public VibItemDeleter(IMessageBoxPresenter messageBoxPresenter, IVibService vibService)
        {
            this.messageBoxPresenter = messageBoxPresenter;
            this.vibService = vibService;
            this.i18N = I18NProperties.Instance;
        }

        public Tuple<bool, VibItemInfoBase> DeleteFromVib(Guid vibItemId, Guid patientId)
        {
            // The dialog offers the reasons in CodingSystems.VibItemDeletionReason.All. Item1 is
            // compared to 0, the first button created (Delete), and Item2 carries the chosen
            // reason on to the service.
            var selection = messageBoxPresenter.ShowQuestionWithCodingSystemSelection(
                i18N.S01To05DeleteVibItemTitle,
                i18N.S01To05DeleteVibItemMessage,
                i18N.S01To05DeleteVibItemCodingSystemCaption,
                CodingSystems.VibItemDeletionReason.All, MessageBoxButtons.Create(i18N.S01To05DeleteVibItemDeleteButton, i18N.S01To05DeleteVibItemCancelButton)
                );

            // Only allow deletion if the user selected the "Delete" button
            if(selection.Item1 != 0)
                return new Tuple<bool, VibItemInfoBase>(false, null);

            // The chosen reason goes to the service, and the result pairs true with the service's
            // next item after the delete.
            var result = vibService.DeleteFromVib(vibItemId, selection.Item2);
            return new Tuple<bool, VibItemInfoBase>(true, result.NexItemAfterDelete);
        }
    }
}
