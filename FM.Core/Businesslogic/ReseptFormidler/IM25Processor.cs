using System;
using System.Collections.Generic;

using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.M274.V2012_06_11;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.ReseptFormidler
{
	/// <summary>
	/// M25 processor distributes services found in M247 and also checking the validity of the object.
	/// </summary>
	public interface IM25Processor
	{
		/// <summary>
		/// Processes the M25 LIB.
		/// </summary>
		/// <param name="addresses">The addresses.</param>
		/// <param name="m25">The m25 LegemidlerIBruk.</param>
		/// <param name="patientId">The patient id.</param>
		/// <param name="singleM253">if set to <c>true</c> [single m253].</param>
		/// <param name="m253LibIds">The m253 lib ids.</param>
		/// <param name="setPendingLibRefresh">if set to <c>true</c> [set pending lib refresh].</param>
		/// <returns>A tuple where item1 is a list of VibItems and a boolean indicating whether a med dossier detail list need to be revised</returns>
		Tuple<List<VibItem>, bool> M25Process(IList<Address> addresses, LegemidlerIBruk m25, Guid patientId, bool singleM253, List<Guid> m253LibIds, bool setPendingLibRefresh);

		/// <summary>
		/// Processes the M25 LIB without altering anyting in the database.This check if there are any conflict with the M25 LegemidlerIBruk and return the appropriate result.
		/// </summary>
		/// <param name="patientId">The patient Id.</param>
		/// <param name="multidoselege">The multidoselege.</param>
		/// <param name="m25">The M25.</param>
		/// <param name="addresses">The addresses.</param>
		/// <param name="isLibAnsvarlig">if set to <c>true</c> LIB is ansvarlig.</param>
		/// <returns>MultidoseComparerItem.</returns>
		MultidoseComparerItem M25ProcessWithoutAltering(IList<Address> addresses, LegemidlerIBruk m25, Guid patientId, Multidoselege multidoselege, bool isLibAnsvarlig = false);

		/// <summary>
		/// Processes the M25 CAVE without altering anyting in the database.This check if there are any conflict with the M25 LegemidlerIBruk and return the appropriate result.
		/// </summary>
		/// <param name="m25">The M25.</param>
		/// <param name="patientId">The patient ID.</param>
		/// <param name="multidoseComparer">The multidose comparer.</param>
		/// <returns>MultidoseComparerItem.</returns>
		MultidoseComparerItem ProcessM25CaveWithoutAltering(LegemidlerIBruk m25, Guid patientId, MultidoseComparerItem multidoseComparer);

		/// <summary>
		/// Processes the M25 Harmonization.This check if there are any conflict with the M25 LegemidlerIBruk question or protocol and return the appropriate result.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="patientId">The patient ID.</param>
		/// <param name="isLibResponsible">if set to <c>true</c> is LIB responsible.</param>
		/// <returns>MultidoseComparerItem.</returns>
		MultidoseComparerItem ProcessM25Harmonization(MultidoseComparerItem result, Guid patientId, bool isLibResponsible);

		/// <summary>
		/// Processes the M25 CAVE harmonization.This check if there are any conflict with the M25 LegemidlerIBruk harmonization and return the appropriate result.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="patientId">The patient Id.</param>
		/// <returns>MultidoseComparerItem.</returns>
		MultidoseComparerItem ProcessM25CaveHarmonization(MultidoseComparerItem result, Guid patientId);

		/// <summary>
		/// Reverts the multidose vib item operation.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="patientId">The patient ID.</param>
		/// <param name="revertNewItemsFromM25">if set to <c>true</c> revert new items from M25.</param>
		/// <returns>IEnumerable&lt;Tuple&lt;System.Boolean,Guid,Guid&gt;&gt;.</returns>
		IEnumerable<Tuple<bool, Guid, Guid>> RevertMultidoseVibItemOperation(MultidoseComparerItem result, Guid patientId, bool revertNewItemsFromM25);

		/// <summary>
		/// Creates the multidose resept.
		/// </summary>
		/// <param name="eVib">The e vib.</param>
		/// <param name="setStatus">if set to <c>true</c> set status.</param>
		/// <returns>MultidoseResept.</returns>
		MultidoseResept CreateMultidoseResept(EnkeltoppforingLIB eVib, bool setStatus);

		/// <summary>
		/// Gets the type of the prescription from multidose resept.
		/// </summary>
		/// <param name="resept">The resept.</param>
		/// <returns>CodedString.</returns>
		CodedString GetPrescriptionTypeFromMultidoseResept(MultidoseResept resept);
	}
}
