/*
 * Collects the conditions (OppfVilkar) that apply to a prescription item, and picks the source by
 * the kind of item. For library items, conditions are mapped from a brand, package or substance
 * record, or straight from a preparation. For FIB or NIB items, they come from a product tree node
 * if one is given; otherwise condition ids are gathered from reimbursement groups and the product
 * record and then loaded from the condition repository. The three cached records are instance
 * state: InitializePrescribableItem can set one in advance, and the lookup helpers only query the
 * repositories while the matching field is still null.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Library;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Core.Businesslogic.Medication;
using FM.Core.Repositories;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Core.Businesslogic.VibItems
{
	public class ConditionDataLoader : IConditionDataLoader
	{
		/// <summary>
		/// Sentinel meaning "no product tree node"; it is the default for GetConditions and matches
		/// the -1 default in the interface.
		/// </summary>
		public const int ProductTreeIdNoValue = -1;
		private readonly IFestRecordRepository<OppfLegemiddelMerkevare> merkevareRepo;
		private readonly IFestRecordRepository<OppfLegemiddelpakning> pakningRepo;
		private readonly IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffRepo;
		private readonly ILegemiddelVilkarMapper legemiddelVilkarMapper;
		private readonly IWcfProductTreeService productTreeService;
		private readonly IVilkarRepository vilkarRepository;
		private readonly IRefusjonRepository refusjonRepository;
		private readonly IHandelsvareRepository handelsvareRepository;
		private readonly IWcfRefusjonService refusjonService;

		/// <summary>
		/// Cached records shared by GetConditions and InitializePrescribableItem; they are never
		/// cleared, so once set they are reused even if a later item carries a different id.
		/// </summary>
		private OppfLegemiddelMerkevare oppfLegemiddelMerkevare;
		private OppfLegemiddelpakning oppfLegemiddelpakning;
		private OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff;

		public ConditionDataLoader(
			IFestRecordRepository<OppfLegemiddelMerkevare> merkevareRepo,
			IFestRecordRepository<OppfLegemiddelpakning> pakningRepo,
			IFestRecordRepository<OppfLegemiddelVirkestoff> virkestoffRepo,
			ILegemiddelVilkarMapper legemiddelVilkarMapper,
			IWcfProductTreeService productTreeService,
			IVilkarRepository vilkarRepository,
			IRefusjonRepository refusjonRepository,
			IHandelsvareRepository handelsvareRepository,
			IWcfRefusjonService refusjonService)
		{
			this.merkevareRepo = merkevareRepo;
			this.pakningRepo = pakningRepo;
			this.virkestoffRepo = virkestoffRepo;
			this.legemiddelVilkarMapper = legemiddelVilkarMapper;
			this.productTreeService = productTreeService;
			this.vilkarRepository = vilkarRepository;
			this.refusjonRepository = refusjonRepository;
			this.handelsvareRepository = handelsvareRepository;
			this.refusjonService = refusjonService;
		}

		/// <summary>
		/// Only one branch runs per item, chosen by the viewer flags in order; an item that is
		/// neither library, FIB nor NIB gets an empty list.
		/// </summary>
		public IList<OppfVilkar> GetConditions(VibItem item, int productTreeNodeId = ProductTreeIdNoValue)
		{
			var conditions = new List<OppfVilkar>();
			if (item.IsLib)
			{
				var viewer = new LibViewer(item);

				if (viewer.IsMerkevare)
				{
					// The helper loads by id only when nothing is cached; if the repository also
					// returns null, the null check below adds nothing.
					GetOppfMerkevare(viewer.Id);
					if (oppfLegemiddelMerkevare != null)
					{
						conditions.AddRange(
							legemiddelVilkarMapper.GetOppfVilkarForLegemiddelMerkevare(oppfLegemiddelMerkevare.LegemiddelMerkevare)
								.Select(oppfVilkar => oppfVilkar));
					}
				}
				else if (viewer.IsPakning)
				{
					GetOppfPakning(viewer.Id);
					if (oppfLegemiddelpakning != null)
					{
						conditions.AddRange(
							legemiddelVilkarMapper.GetOppfVilkarForLegemiddelpakning(oppfLegemiddelpakning.Legemiddelpakning)
								.Select(oppfVilkar => oppfVilkar));
					}
				}
				else if (viewer.IsVirkestoff)
				{
					GetOppfVirkestoff(viewer.Id);
					if (oppfLegemiddelVirkestoff != null)
					{
						conditions.AddRange(
							legemiddelVilkarMapper.GetOppfVilkarForLegemiddelVirkestoff(oppfLegemiddelVirkestoff.LegemiddelVirkestoff)
								.Select(oppfVilkar => oppfVilkar));
					}
				}
				else if (viewer.IsPreparation)
				{
					// Preparations need no repository lookup; the viewer's preparation copy is
					// mapped directly.
					conditions.AddRange(
						legemiddelVilkarMapper.GetOppfVilkarForPreparation(viewer.PreparationCopy).Select(oppfVilkar => oppfVilkar));
				}
			}
			else if (item.IsFib || item.IsNib)
			{
				// Without a node id, conditions are assembled from reimbursement and product data;
				// with a node id, the product tree service is the only source.
				if (productTreeNodeId == ProductTreeIdNoValue)
				{
					var viewer = new ReseptHandelsvareViewer(item.Prescription.ReseptDokHandelsvare);
					var refGroupConditionsIds = new List<string>();
					// A product group code takes precedence; the product number is used to search
					// groups only when no group code is present.
					if (!string.IsNullOrWhiteSpace(viewer.ProductGroupCode))
					{
						Refusjonsgruppe refusjonsgruppe = refusjonRepository.GetActiveOrLatestRefusjonsgruppeByGruppeNr(viewer.ProductGroupCode);
						if (refusjonsgruppe != null)
						{
							refGroupConditionsIds.AddRange(refusjonsgruppe.RefVilkar);
						}
					}
					else if (!string.IsNullOrWhiteSpace(viewer.ProductNr))
					{
						// The reimbursement basis on the item narrows the group search; null is
						// passed when the item has none.
						string refusjonshjemmelOnDispensationItem = viewer.ReimbursementBasis != null
							? viewer.ReimbursementBasis.V
							: null;
						List<Refusjonsgruppe> groups =
							refusjonRepository.GetActiveRefusjonsgruppesByProductId(viewer.ProductNr,
								refusjonshjemmelOnDispensationItem).ToList();
						// Group conditions are used only when exactly one active group matches;
						// with zero or two or more matching groups, no group conditions are added.
						if (groups.Count == 1)
						{
							refGroupConditionsIds.AddRange(groups.First().RefVilkar);
						}
					}

					// Product-level conditions are added on top of any group conditions, whichever
					// group branch ran.
					if (!string.IsNullOrWhiteSpace(viewer.ProductNr))
					{
						// product level conditions
						OppfHandelsvare product = handelsvareRepository.GetActiveOrLatestInactiveHandelsvareByProductId(viewer.ProductNr);
						if (product != null)
						{
							refGroupConditionsIds.AddRange(GetVilkars(product));
						}
					}

					// The repository is not called for an empty id list; Distinct drops an id
					// found both in a group and on the product.
					if (refGroupConditionsIds.Any())
					{
						conditions.AddRange(vilkarRepository.GetActiveAndValidOppfVilkarById(refGroupConditionsIds.Distinct()));
					}
				}
				else
				{
					// The node's conditions are cast to OppfVilkar one by one.
					conditions.AddRange(productTreeService.GetOppfVilkarForNode(productTreeNodeId).Select(condition => (OppfVilkar)condition));
				}
			}
			// Deduplicates by Id across the whole result; when two entries share an Id, the first
			// one is kept.
			return conditions.Distinct(
				new LambdaComparer<OppfVilkar>((x, y) => x.Id == y.Id))
				.ToList();
		}

		/// <summary>
		/// Naringsmiddel takes precedence: if it is present, MedForbMatr is not consulted, even
		/// when Naringsmiddel has no ProduktInfoVare.
		/// </summary>
		private IEnumerable<string> GetVilkars(OppfHandelsvare oppfHandelsvare)
		{
			var refVilkarIds = new List<string>();
			Naringsmiddel naringsmiddel = oppfHandelsvare.Naringsmiddel;
			MedForbMatr medFormbMatr = oppfHandelsvare.MedForbMatr;
			if (naringsmiddel != null)
			{
				if (naringsmiddel.ProduktInfoVare != null)
				{
					refVilkarIds.AddRange(naringsmiddel.ProduktInfoVare.RefVilkar);
				}
			}
			else if ((medFormbMatr != null) && (medFormbMatr.ProduktInfoVare != null))
			{
				refVilkarIds.AddRange(medFormbMatr.ProduktInfoVare.RefVilkar);
			}
			return refVilkarIds;
		}

		/// <summary>
		/// Returns an empty list unless the item is a library item with reimbursement basis 2.
		/// </summary>
		public IList<OppfVilkar> GetConditionsForPharagraph2(VibItem item)
		{
			var conditions = new List<OppfVilkar>();
			if (item.IsLib && new LibViewer(item).Refusjonshjemmel == ReimbursementBasisOfMedicalReasons.ReimbursementBasis2)
			{
				List<Refusjonskode> refusjonscodes = refusjonService.GetRefusjonCodesForPrescription(item);

				var refCodeValueInLib = (CodedValue)item.Prescription.ReseptDokLegemiddel.RefKode;
				// Takes the first reimbursement code equal to the code on the prescription; if
				// none match, no conditions are returned.
				Refusjonskode refusjonscodeOfTheProduct =
					refusjonscodes.Where(code => code.Refusjonskode1 == refCodeValueInLib).FirstOrDefault();

				if (refusjonscodeOfTheProduct != null && refusjonscodeOfTheProduct.Refusjonsvilkar != null &&
				    refusjonscodeOfTheProduct.Refusjonsvilkar.Any())
				{
					// Each Refusjonsvilkar contributes one condition id, and the repository loads
					// only those it returns as active and valid.
					IEnumerable<string> refVilkarIds = refusjonscodeOfTheProduct.Refusjonsvilkar.Select(x => x.RefVilkar);
					conditions.AddRange(vilkarRepository.GetActiveAndValidOppfVilkarById(refVilkarIds));
				}
			}
			return conditions;
		}

		/// <summary>
		/// Null input does nothing; each type check is independent, and the item is stored in the
		/// matching cache so GetConditions uses it instead of loading by id.
		/// </summary>
		public void InitializePrescribableItem(IOppfLegemiddel prescribableItem)
		{
			if (prescribableItem == null)
			{
				return;
			}

			if (prescribableItem is OppfLegemiddelMerkevare)
			{
				oppfLegemiddelMerkevare = (OppfLegemiddelMerkevare)prescribableItem;
			}
			if (prescribableItem is OppfLegemiddelpakning)
			{
				oppfLegemiddelpakning = (OppfLegemiddelpakning)prescribableItem;
			}
			if (prescribableItem is OppfLegemiddelVirkestoff)
			{
				oppfLegemiddelVirkestoff = (OppfLegemiddelVirkestoff)prescribableItem;
			}
		}

		#region Private Helper Methods

		/// <summary>
		/// Brand and substance records are looked up by "Id", while packages are looked up by
		/// "ProductId".
		/// </summary>
		private void GetOppfMerkevare(string id)
		{
			if (oppfLegemiddelMerkevare == null)
			{
				oppfLegemiddelMerkevare = merkevareRepo.GetSingle("Id", id);
			}
		}

		private void GetOppfPakning(string id)
		{
			if (oppfLegemiddelpakning == null)
			{
				oppfLegemiddelpakning = pakningRepo.GetSingle("ProductId", id);
			}
		}

		private void GetOppfVirkestoff(string id)
		{
			if (oppfLegemiddelVirkestoff == null)
			{
				oppfLegemiddelVirkestoff = virkestoffRepo.GetSingle("Id", id);
			}
		}

		#endregion
	}
}
