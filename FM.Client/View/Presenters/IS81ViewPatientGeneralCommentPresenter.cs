/*
 * Declares showing patient general comments in a context, with an onlyPll flag and an optional
 * message id.
 */
using FM.Client.Framework;
using System;

namespace FM.Client.View.Presenters
{
    public interface IS81ViewPatientGeneralCommentPresenter
    {
        void ShowComments(IContext context, bool onlyPll, Guid? messageId);
    }
}
