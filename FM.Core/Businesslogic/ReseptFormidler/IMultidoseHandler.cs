using System;

using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.ReseptFormidler
{
	/// <summary>
	/// Lets a doctor act on proposed multidose changes to a prescription: accept or reject the
	/// change tied to a question, or add a comment to the item. Accept, comment and answer updates
	/// return the updated item info. Reject returns that info with an extra Guid. Multidose status
	/// is a CodedString and can be read from either a VibItem or an EnkeltoppforingLIB, so callers
	/// need not convert between the two first.
	/// </summary>
	public interface IMultidoseHandler
	{
		/// <summary>
		/// Accepts the proposed changes to prescription.
		/// </summary>
		/// <param name="vibItemId">The vib item id.</param>
		/// <param name="questionId">The question id.</param>
		/// <param name="comment">Global comment</param>
		/// <param name="historyGroupId">The history group id, default is null</param>
		VibItemInfoBase AcceptProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment, Guid? historyGroupId = null);

		/// <summary>
		/// Rejects the proposed changes to prescription.
		/// </summary>
		/// <param name="vibItemId">The vib item id.</param>
		/// <param name="questionId">The question id.</param>
		/// <param name="comment">Global comment</param>
		Tuple<VibItemInfoBase, Guid> RejectProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment);

		/// <summary>
		/// Registers the doctor comment to the multidose item.
		/// </summary>
		/// <param name="vibItemId">The vib item id.</param>
		/// <param name="comment">The comment.</param>
		VibItemInfoBase RegisterDoctorComment(Guid vibItemId, string comment);

		/// <summary>
		/// Updates the answer comment.
		/// </summary>
		/// <param name="answerId">The answer id. Guid.Empty if not an answer</param>
		/// <param name="comment">The comment.</param>
		/// <param name="vibItemId">The vib item id.</param>
		VibItemInfoBase UpdateAnswerComment(Guid answerId, string comment, Guid vibItemId);

		/// <summary>
		/// Gets the multidose status.
		/// </summary>
		/// <param name="vibItem">The vib item.</param>
		CodedString GetMultidoseStatus(VibItem vibItem);

		/// <summary>
		/// Gets the multidose status.
		/// </summary>
		/// <param name="eVib">The e vib.</param>
		CodedString GetMultidoseStatus(EnkeltoppforingLIB eVib);
	}
}
