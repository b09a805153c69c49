/*
 * Imports a FEST message by first loading the whole message into a temporary update table and
 * reading back the ids it marks as new. Old records are then disabled under incremental or full
 * semantics. Each category present in the message is passed to the generic ProcessMessage, and the
 * temporary table is dropped at the end. The order matters: the table must be filled before the
 * new ids are read and old records disabled, and it is deleted only after every category is
 * inserted. The result is true when at least one category had items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;
using FM.Core.Framework;
using FM.Core.Repositories;

namespace FM.Core.MessageHandlers.M30
{
	public class FestMessageHandler : IFestMessageHandler
	{
		private readonly IServiceLocator serviceLocator;

		public FestMessageHandler(IServiceLocator serviceLocator)
		{
			this.serviceLocator = serviceLocator;
		}

		public bool ProcessMessage(FEST message, IConsoleLogger logger, bool useIncrementalUpdateSemantics)
		{
			if (message == null)
			{
				return false;
			}

			// Process each item type.
			bool anyItemsProcessed = false;

			logger.WritePadded("Preparing to process FEST message");

			// Repositories are resolved from the service locator on each call rather than held in
			// fields.
			var festRepository = serviceLocator.Get<IFestRepository>();

			// Put the new ids in the temporary Fest update table
			festRepository.PopulateTemporaryFestUpdateTable(message);
			// A HashSet keeps the per-item Contains check in the insert filter fast.
			var newRecordsIds = new HashSet<string>(festRepository.GetNewIdsInTempTable());

			DisableOldFestRecords(useIncrementalUpdateSemantics);
			
			logger.WriteDone();

			if (message.KatKodeverk != null)
			{
				// The |= keeps the result true once any category reports items, and every later
				// category is still processed.
				anyItemsProcessed |= ProcessMessage(message.KatKodeverk.OppfKodeverk, logger, newRecordsIds, false);
			}
			if (message.KatInteraksjon != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatInteraksjon.OppfInteraksjon, logger, newRecordsIds, false);
			}
			if (message.KatVilkar != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatVilkar.OppfVilkar, logger, newRecordsIds, false);
			}
			if (message.KatByttegruppe != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatByttegruppe.OppfByttegruppe, logger, newRecordsIds, false);
			}
			if (message.KatVirkestoff != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatVirkestoff.OppfVirkestoff, logger, newRecordsIds, false);
			}
			if (message.KatHandelsvare != null)
			{
				// Categories passed true get their IsLatest flag recomputed after insert, using
				// the given link name ("ProductId" or "Id"). The others pass false and skip that
				// step.
				anyItemsProcessed |= ProcessMessage(message.KatHandelsvare.OppfHandelsvare, logger, newRecordsIds, true, "ProductId");
			}
			if (message.KatRefusjon != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatRefusjon.OppfRefusjon, logger, newRecordsIds, false);
			}
			if (message.KatLegemiddelVirkestoff != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatLegemiddelVirkestoff.OppfLegemiddelVirkestoff, logger, newRecordsIds, true, "Id");
			}
			if (message.KatLegemiddelMerkevare != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatLegemiddelMerkevare.OppfLegemiddelMerkevare, logger, newRecordsIds, true, "Id");
			}
			if (message.KatDiagnose != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatDiagnose.OppfDiagnose, logger, newRecordsIds, false);
			}
			if (message.KatLegemiddeldose != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatLegemiddeldose.OppfLegemiddeldose, logger, newRecordsIds, false);
			}
			if (message.KatLegemiddelpakning != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatLegemiddelpakning.OppfLegemiddelpakning, logger, newRecordsIds, true, "ProductId");
			}
			if (message.KatVarselSlv != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatVarselSlv.OppfVarselSlv, logger, newRecordsIds, false);
			}
			if (message.KatStrDosering != null)
			{
				anyItemsProcessed |= ProcessMessage(message.KatStrDosering.OppfStrDosering, logger, newRecordsIds, false);
			}

      festRepository.DeleteTemporaryFestUpdateTable();

			return anyItemsProcessed;
		}

		/// <summary>
		/// Returns true whenever the collection is non-empty, even if no item passes the insert
		/// filter. Example: for 5 items, of which 3 have status "A" and a new id, 3 are added and
		/// the result is true.
		/// </summary>
		private bool ProcessMessage<TOppf>(ICollection<TOppf> items, IConsoleLogger logger, ICollection<string> newRecordsIds, bool updateIsLatest, string linkName = null) where TOppf : typeEnkeltoppforingFest
		{
			var anyItemsProcessed = false;

			// Only process if there are items.
			if (items.Count > 0)
			{
				anyItemsProcessed = true;
			    logger.WritePadded($"Processing {typeof (TOppf).Name} ({items.Count} items) ");

			    // Update the records.
			    var festRecordRepository = serviceLocator.Get<IFestRecordRepository<TOppf>>();

			    // Only items with status "A" whose id the temporary table reports as new are
			    // inserted. Items with other ids are not added again.
			    var itemsToInsert = items.Where(item => item.Status.V == "A" && newRecordsIds.Contains(item.Id)).ToList();
			    festRecordRepository.AddRecords(itemsToInsert);

			    if (updateIsLatest)
			    {
			        // Runs after the insert so that the newly added rows take part. It is keyed by
			        // the item type's name.
			        festRecordRepository.UpdateIsLatestFlag(typeof (TOppf).Name, linkName);
			    }

			    logger.WriteDone();
			}
			return anyItemsProcessed;
		}

		/// <summary>
		/// Incremental updates disable records not active in the temporary table. Full updates
		/// disable records absent from it altogether.
		/// </summary>
		private void DisableOldFestRecords(bool useIncrementalUpdateSemantics)
		{
			var repo = serviceLocator.Get<IFestRepository>();
			if (useIncrementalUpdateSemantics)
			{
				repo.DisableRecordsNotActiveInTempFestTable();
			}
			else
			{
				repo.DisableRecordsNotExistingInTempFestTable();
			}
		}

	}
}
