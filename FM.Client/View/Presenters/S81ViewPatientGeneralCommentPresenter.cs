/*
 * Shows patient general comments in S81 modally, filtered either to one message or by the PLL
 * flag. The initializer copies the matching comments into the view model and picks the OK button
 * text from the user's privilege. The dispatcher frame keeps ShowComments blocked until the
 * completion callback runs.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using System;
using System.Linq;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	public class S81ViewPatientGeneralCommentPresenter : ViewModelPresenterBase, IS81ViewPatientGeneralCommentPresenter
	{
        private readonly ICheckUserPrivilege checkUserPrivilege;

        public S81ViewPatientGeneralCommentPresenter(IViewNavigator navigator, IViewAndModelProvider provider, ICheckUserPrivilege checkUserPrivilege)
			: base(navigator, provider)
		{
            this.checkUserPrivilege = checkUserPrivilege;
		}

		public void ShowComments(IContext context, bool onlyPll, Guid? messageId)
		{
			var frame = new DispatcherFrame();

			var s81 = provider.For<S81ViewPatientGeneralCommentViewModel>();
			navigator.NavigateTo(s81,
				vm =>
				{
					vm.OnlyPll = onlyPll;

					// With messageId set, only the comment with that Id is added, whatever onlyPll
					// says. Without it, onlyPll true keeps comments whose IsPllMessage is true
					// (null counts as false), and onlyPll false keeps all of them.
					foreach (var comment in context.Patient.M25GeneralComments.Where(m => (messageId.HasValue && m.Id == messageId.Value) || (!messageId.HasValue && (m.IsPllMessage.GetValueOrDefault(false) || !onlyPll))))
					{
						vm.AddCommentInfo(comment);
					}

                    // S81OkButonDoctor text is used only when the user can answer multidose
                    // questions and onlyPll is false; otherwise the close text is used.
                    vm.OkButtonText = (checkUserPrivilege.CanAnswerMultidoseQuestions(context.User) && !onlyPll) ? vm.I18N.S81OkButonDoctor : vm.I18N.UiCloseButton;
                },
				vm =>
				{
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
		}
	}
}
