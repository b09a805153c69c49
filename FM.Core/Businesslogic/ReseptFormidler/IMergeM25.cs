using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.M912.V2014_01_21;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;

namespace FM.Core.Businesslogic.ReseptFormidler
{
	/// <summary>
	/// The M25Merge Interface
	/// </summary>
	public interface IMergeM25
	{
		/// <summary>
		/// Merges the current legemidlerIBruk object from M14 with the message.
		/// </summary>
		/// <param name="msgHead">The messagehead</param>
		/// <param name="patientId">The patient Id.</param>
		/// <param name="forceMerge">if set to <c>true</c> [force merge].</param>
		LegemidlerIBruk Merge(MsgHead msgHead, Guid patientId, bool forceMerge = false);

		/// <summary>
		/// Merges all current FMs with the message
		/// </summary>
		/// <param name="msgHead">The messagehead</param>
		LegemidlerIBruk MergeAll(MsgHead msgHead);

		/// <summary>
		/// Merges the specified m912.
		/// </summary>
		/// <param name="m912">The m912.</param>
		/// <param name="patientId">The patient Id.</param>
		/// <param name="doSamstemming">if set to <c>true</c> [do samstemming].</param>
		/// <param name="sender">Required when doing samstemming using M912</param>
		/// <returns>M25MergeSources.</returns>
		M25MergeSources Merge(Multidosepasient m912, Guid patientId, bool doSamstemming = false, Sender sender = null);
	}
}
