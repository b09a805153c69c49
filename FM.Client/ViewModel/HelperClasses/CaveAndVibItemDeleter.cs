/*
 * Asks the user to confirm deleting a VIB item or a cave record and to pick a deletion reason,
 * then passes that reason to the matching service. Both methods show the same kind of question
 * box, offering every VibItemDeletionReason with a delete button and a cancel button. The service
 * is called only when the first button is chosen; otherwise nothing is sent.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using static FM.Common.DataModel.CodingSystems;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses
{
    public class CaveAndVibItemDeleter : IDeleteCaveAndVibItem
    {
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IVibService vibService;
        private readonly I18NProperties i18N;
        private readonly IWcfCaveService wcfCaveService;

        public CaveAndVibItemDeleter(IMessageBoxPresenter messageBoxPresenter, IVibService vibService, IWcfCaveService wcfCaveService)
        {
            this.messageBoxPresenter = messageBoxPresenter;
            this.vibService = vibService;
            this.wcfCaveService = wcfCaveService;
            // The localized texts come from the shared I18NProperties singleton, not from the
            // constructor.
            i18N = I18NProperties.Instance;
        }
        
        public DeleteVibResponse DeleteFromVib(System.Guid vibItemId)
        {
            //This have always to go through a delete action as you cannot edit this information in the core system
            var response = messageBoxPresenter.ShowQuestionWithCodingSystemSelection(i18N.S01To05DeleteVibItemTitle, i18N.S01To05DeleteVibItemMessage, i18N.S01To05DeleteVibItemCodingSystemCaption, 
                                                                                     VibItemDeletionReason.All, MessageBoxButtons.Create(i18N.S01To05DeleteVibItemDeleteButton, i18N.S01To05DeleteVibItemCancelButton));
            // Item1 is the pressed button, and 0 is the delete button created first; any other
            // value returns DeleteVibResponse(null, null, false) without calling vibService, while
            // Item2 carries the chosen reason.
            var deletedItems = (response.Item1 == 0) ? vibService.DeleteFromVib(vibItemId, response.Item2) : new DeleteVibResponse(null, null, false);
            return deletedItems;
        }

        public bool DeleteFromCave(CaveInfo cave)
        {
            //This have always to go through a delete action as you cannot edit this information in the core system
            var response = messageBoxPresenter.ShowQuestionWithCodingSystemSelection(i18N.S25DeleteCaveTitle, i18N.S25DeleteCaveMessage, i18N.S25DeleteCaveCodingSystemCaption, VibItemDeletionReason.All,
                                                                                    MessageBoxButtons.Create(i18N.S25DeleteCaveDeleteButton, i18N.S25DeleteCaveCancelButton));
           if (response.Item1 == 0)
            {
                // The reason is written onto the caller's cave object before the service call, so
                // that instance keeps it even if DeleteCave returns false.
                cave.DeletedForReason = response.Item2;
                return wcfCaveService.DeleteCave(cave);
            }
            // A cancelled dialog returns false, the same value as a failed deletion.
            return false;
        }
    }
}
