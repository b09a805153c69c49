/*
 * Rebuilds the ProductGroupNodes table as a tree. The group nodes come from the product group
 * coding system. Each active trade item with refund data is placed under the group node whose code
 * equals the group number of one of its refund groups. ReIndex runs the steps in a fixed order
 * because each loader fills lookup fields that later steps read: conditions by id, then refund
 * groups, then the code tree, then the item nodes. A children-first pass then derives
 * prescribability and condition flags, and the flattened tree replaces the table contents.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Framework;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

using Refusjonsgruppe = FM.Common.DataModel.M30.V2013_10_08.Refusjonsgruppe;
using StructuredCondition = FM.Common.DataModel.CodingSystems.StructuredCondition;
using Boolean = FM.Common.DataModel.CodingSystems.Boolean;

namespace FM.Core.Businesslogic.ProductTree
{
	public class ProductTreeIndexer : IProductTreeIndexer
	{
		private readonly IFestRecordRepository<OppfHandelsvare> handelsvareRepo;
		private readonly IFestRecordRepository<OppfKodeverk> kodeverkRepo;
		private readonly IFestRecordRepository<OppfRefusjon> refusjonsRepo;
		private readonly IDataContextProvider dataContextProvider;
		private readonly IFestRecordRepository<OppfVilkar> vilkarRepo;
		private readonly ICodingSystems codingSystems;
		/// <summary>
		/// Filled by LoadRefusjonsGruppe. When several refund records share a group id, the first
		/// one seen is kept; the same holds for the group-number map below.
		/// </summary>
		private IDictionary<string, Refusjonsgruppe> refusjonsGruppeById;
		private IDictionary<string, Refusjonsgruppe> refusjonsGruppeByGruppeNr;
		/// <summary>
		/// Filled by LoadKodeverk and read by both item passes to find the group node an item
		/// belongs under.
		/// </summary>
		private IDictionary<string, ProductTreeNode> productTreeNodeByCode;
		/// <summary>
		/// Filled by LoadVilkar before any other step, because GetVilkarForRefusjonsgruppe looks
		/// conditions up here.
		/// </summary>
		private IDictionary<string, Vilkar> vilkarById;

		[DebuggerDisplay("Id = {Id}, Code = {Code}, Text = {Text}, Children Count = {Children.Count}")]
		public class ProductTreeNode
		{
			public int Id { get; set; }

			/// <summary>
			/// Id of the parent node. Top-level group nodes get 0, the id of the root, and the root
			/// itself is never written.
			/// </summary>
			public int Parent { get; set; }

			public string Code { get; set; }

			public string Text { get; set; }

			public bool HasConditions { get; set; }

			/// <summary>
			/// Empty for group nodes. Item nodes hold their trade item record id, which
			/// PostProcessTree uses to tell item leaves apart.
			/// </summary>
			public string ObjId { get; set; }

			public bool Prescribable { get; set; }

			public bool HasPrescribableChild { get; set; }

			public bool HasVilkarOfType1Or2 { get; set; }

			public IList<ProductTreeNode> Children { get; private set; }

			public ProductTreeNode()
			{
				Children = new List<ProductTreeNode>();
				ObjId = string.Empty;
			}
		}

		public ProductTreeIndexer(IFestRecordRepository<OppfHandelsvare> handelsvareRepo, 
			IFestRecordRepository<OppfKodeverk> kodeverkRepo, 
			IFestRecordRepository<OppfRefusjon> refusjonsRepo, 
			IDataContextProvider dataContextProvider, 
			IFestRecordRepository<OppfVilkar> vilkarRepo, 
			ICodingSystems codingSystems)
		{
			this.handelsvareRepo = handelsvareRepo;
			this.vilkarRepo = vilkarRepo;
			this.codingSystems = codingSystems;
			this.dataContextProvider = dataContextProvider;
			this.refusjonsRepo = refusjonsRepo;
			this.kodeverkRepo = kodeverkRepo;
		}

		public void ReIndex(IConsoleLogger logger)
		{
			FmDataContext db = dataContextProvider.GetNewDataContext();
			// The root only holds the tree. Its null Code ends the parent search in LoadKodeverk,
			// and ExpandNodes leaves it out of the output.
			ProductTreeNode root = new ProductTreeNode { Id = 0, Parent = 0 };
			LoadVilkar(logger);

			LoadRefusjonsGruppe(logger);

			// Group nodes are numbered from 1, and the returned value is the next free id for item
			// nodes.
			var lastId = LoadKodeverk(logger, root);

			logger.WritePadded("Loading Handelsvare");
			var handelsvare = handelsvareRepo.GetAllActiveRecords();
			logger.WriteDone();

			lastId = ProcessNaringsmiddel(logger, handelsvare, lastId);

			// Numbering continues from where the food item pass stopped, so ids stay unique across
			// the whole tree.
			ProcessMedForbMatr(logger, handelsvare, lastId);

			// This must run after every node is added, since the flags it sets depend on the
			// complete tree.
			PostProcessTree(root);

			logger.WritePadded("Inserting Handelsvare Index");
			UpdateDb(db, ExpandNodes(root));
			logger.WriteDone();
		}

		/// <summary>
		/// Works children first, so a child's HasPrescribableChild is already final when its parent
		/// reads it. Item leaves also copy the condition flags of their group node, while keeping
		/// their own Prescribable value.
		/// </summary>
		private static void PostProcessTree(ProductTreeNode node)
		{
			foreach (ProductTreeNode child in node.Children)
			{
				PostProcessTree(child);
			}
			node.HasPrescribableChild = false;
			foreach (ProductTreeNode child in node.Children)
			{
				node.HasPrescribableChild |= child.HasPrescribableChild || child.Prescribable;
				// Only item nodes have a non-blank ObjId. Group nodes without children keep their
				// own flags.
				if (!child.Children.Any() && !string.IsNullOrWhiteSpace(child.ObjId))
				{
					child.HasVilkarOfType1Or2 = node.HasVilkarOfType1Or2;
					child.HasConditions = node.HasConditions;
				}
			}
		}

		private void ProcessMedForbMatr(IConsoleLogger logger, IEnumerable<OppfHandelsvare> handelsvare, int id)
		{
			logger.WritePadded("Processing MedForbMatr");

			// Items are taken in name order, so each group node's item children are in name order
			// too.
			foreach (OppfHandelsvare row in handelsvare.Where(x => x.MedForbMatr != null && x.MedForbMatr.Refusjon != null).OrderBy(x => x.MedForbMatr.Navn))
			{
				foreach (string groupRef in row.MedForbMatr.Refusjon.RefRefusjonsgruppe)
				{
					Refusjonsgruppe group;
					if (refusjonsGruppeById.TryGetValue(groupRef, out group))
					{
						if (productTreeNodeByCode.TryGetValue(group.GruppeNr.V, out var node))
						{
							// The item counts as prescribable when any structured condition of
							// Type12 has TrueCv among its coded values.
							bool hasConditionsType12 = GetVilkarForRefusjonsgruppe(group).SelectMany(vilkar =>
									vilkar.StrukturertVilkar,
									(vilkar, item) => new { vilkar, item})
								.Where(a => a.item.Type == StructuredCondition.Type12)
								.SelectMany(a => a.item.VerdiKodet, (a, vk) => new { a,vk })
								.Where(a => a.vk == Boolean.TrueCv).Select(a => a.vk).Any();
							// An item that references several matching groups gets one node per
							// group. These nodes have different ids but the same ObjId.
							node.Children.Add(new ProductTreeNode
							{
								Id = id++,
								Parent = node.Id,
								Code = row.MedForbMatr.Nr,
								Text = row.MedForbMatr.Navn,
								ObjId = row.Id,
								Prescribable = hasConditionsType12
							});
						}
					}
				}
			}

			logger.WriteDone();
		}

		/// <summary>
		/// Same as ProcessMedForbMatr but for food items. It returns the next free id.
		/// </summary>
		private int ProcessNaringsmiddel(IConsoleLogger logger, IEnumerable<OppfHandelsvare> handelsvare, int id)
		{
			logger.WritePadded("Processing Naringsmiddel");

			foreach (OppfHandelsvare row in handelsvare.Where(x=>x.Naringsmiddel != null && x.Naringsmiddel.Refusjon != null).OrderBy(x => x.Naringsmiddel.Navn))
			{
				foreach (string groupRef in row.Naringsmiddel.Refusjon.RefRefusjonsgruppe)
				{
					Refusjonsgruppe group;
					if (refusjonsGruppeById.TryGetValue(groupRef, out group))
                    {
						if (productTreeNodeByCode.TryGetValue(group.GruppeNr.V, out var node))
						{
							bool hasConditionsType12 = GetVilkarForRefusjonsgruppe(group).SelectMany(vilkar =>
									vilkar.StrukturertVilkar,
									(vilkar, item) => new { vilkar, item }).Where(a => a.item.Type == StructuredCondition.Type12)
								.SelectMany(a => a.item.VerdiKodet, (a, vk) => new { a, vk }).Where(a => a.vk == Boolean.TrueCv).Select(a => a.vk).Any();
							node.Children.Add(new ProductTreeNode
							{
								Id = id++,
								Parent = node.Id,
								Code = row.Naringsmiddel.Nr,
								Text = row.Naringsmiddel.Navn,
								ObjId = row.Id,
								Prescribable = hasConditionsType12
							});
						}
					}
				}
			}

			logger.WriteDone();
			return id;
		}

		

		private int LoadKodeverk(IConsoleLogger logger, ProductTreeNode root)
		{
			logger.WritePadded("Loading Kodeverk");

			var lastId = 1;
			productTreeNodeByCode = new Dictionary<string, ProductTreeNode>();
			var stack = new Stack<ProductTreeNode>();
			stack.Push(root);
			foreach (OppfKodeverk kodeverk in kodeverkRepo.GetAllActiveRecords())
			{
				if (kodeverk.Info.Id == codingSystems.ProductGroup.Oid)
				{
					// Sorting by code puts each code right after its prefixes. For example, "5",
					// "51", "511", "52" all arrive in that order.
					foreach (Element element in kodeverk.Element.OrderBy(x => x.Kode))
					{
						string code = element.Kode;
						ProductTreeNode parent = stack.Peek();

						// Pops nodes until the top of the stack is a prefix of this code, or until
						// the root is reached, whose Code is null. In the example, "52" pops "511"
						// and "51" and becomes a child of "5".
						while (parent.Code != null)
						{
							if (code.StartsWith(parent.Code))
							{
								break;
							}

							stack.Pop();
							parent = stack.Peek();
						}


						IEnumerable<Vilkar> vilkarList = new List<Vilkar>();
						Refusjonsgruppe refGroup;
						if (refusjonsGruppeByGruppeNr.TryGetValue(code, out refGroup))
						{
							// The list is built once here because the conditions are enumerated
							// several times below.
							vilkarList = GetVilkarForRefusjonsgruppe(refGroup).ToList();
						}


						var prescribable = false;
						// Codes starting with 5 or 6 are prescribable when they are 3 characters
						// long. At 7 characters, they need a Type11 condition with TrueCv. Every
						// other code is not prescribable.
						if (code.StartsWith("5") || code.StartsWith("6"))
						{
							if (code.Length == 3)
							{
								prescribable = true;
							}
							else if (code.Length == 7)
							{
								prescribable = vilkarList.SelectMany(vilkar => 
										vilkar.StrukturertVilkar,
										(vilkar, item) => new { vilkar, item })
									.Where(a => a.item.Type == StructuredCondition.Type11)
									.SelectMany(a => a.item.VerdiKodet, (a, vk) => new { a, vk })
									.Where(a => a.vk == Boolean.TrueCv).Select(a => a.vk).Any();
							}
						}

						var hasConditions = vilkarList.Any();
						var hasPrescribableVilkarOfType = false;
						foreach (Vilkar vilkar in vilkarList.Where(x=>x.StrukturertVilkar != null))
						{
							hasPrescribableVilkarOfType |= vilkar.StrukturertVilkar.Where(item=>item.Type == StructuredCondition.Type1 || item.Type == StructuredCondition.Type2).Any();
						}

						ProductTreeNode node = new ProductTreeNode
						{
							Id = lastId++,
							Parent = parent.Id,
							Code = code,
							Text = string.Join(",", element.Term.Select(item=>item.BeskrivelseTerm ?? item.Term1)),
							Prescribable = prescribable,
							HasConditions = hasConditions,
							HasVilkarOfType1Or2 = hasPrescribableVilkarOfType
						};
						parent.Children.Add(node);

						stack.Push(node);
						// Dictionary.Add throws if the coding system holds the same code twice.
						productTreeNodeByCode.Add(node.Code, node);
					}
				}
			}
			logger.WriteDone();

			return lastId;
		}

		private void LoadRefusjonsGruppe(IConsoleLogger logger)
		{
			logger.WritePadded("Loading Refusjonsgruppe");
			refusjonsGruppeById = new Dictionary<string, Refusjonsgruppe>();
			refusjonsGruppeByGruppeNr = new Dictionary<string, Refusjonsgruppe>();
			foreach (var row in refusjonsRepo.GetAllActiveRecords())
			{
				foreach (Refusjonsgruppe gruppe in row.Refusjonshjemmel.Refusjonsgruppe)
				{
					if (!refusjonsGruppeById.ContainsKey(gruppe.Id))
					{
						refusjonsGruppeById.Add(gruppe.Id, gruppe);
					}

					if (!refusjonsGruppeByGruppeNr.ContainsKey(gruppe.GruppeNr.V))
					{
						refusjonsGruppeByGruppeNr.Add(gruppe.GruppeNr.V, gruppe);
					}
				}
			}
			logger.WriteDone();
		}

		private void LoadVilkar(IConsoleLogger logger)
		{
			logger.WritePadded("Loading Vilkar");
			vilkarById = new Dictionary<string, Vilkar>();
			foreach (var row in vilkarRepo.GetAllActiveRecords())
			{
				if (!vilkarById.ContainsKey(row.Vilkar.Id))
				{
					vilkarById.Add(row.Vilkar.Id, row.Vilkar);
				}
			}
			logger.WriteDone();
		}

		private static void UpdateDb(FmDataContext db, IEnumerable<ProductTreeNode> nodes)
		{
			// Every existing row is removed first, so the table ends up with only the nodes from
			// this run.
			db.ExecuteCommand("delete from ProductGroupNodes");
			db.ProductGroupNodes.BulkInsert(nodes.Select(node => new ProductGroupNode
			{
				Id = node.Id,
				Parent = node.Parent,
				Code = node.Code,
				Text = node.Text,
				HasChildren = node.Children.Any() ? '1' : '0',
				HasConditions = node.HasConditions ? '1' : '0',
				ObjId = node.ObjId,
				Prescribable = node.Prescribable ? '1' : '0',
				HasPrescribableChild = node.HasPrescribableChild ? '1' : '0',
				HasVilkarOfType1Or2 = node.HasVilkarOfType1Or2 ? '1' : '0'
			}));
		}

		/// <summary>
		/// Evaluated lazily, so vilkarById must already be loaded when the result is enumerated.
		/// Referenced ids with no loaded condition are skipped.
		/// </summary>
		private IEnumerable<Vilkar> GetVilkarForRefusjonsgruppe(Refusjonsgruppe group)
		{
			foreach (string s in group.RefVilkar)
			{
				Vilkar v;
				if (vilkarById.TryGetValue(s, out v))
				{
					yield return v;
				}
			}
		}

		/// <summary>
		/// Produces every node except the root.
		/// </summary>
		private static IEnumerable<ProductTreeNode> ExpandNodes(ProductTreeNode root)
		{
			var productTreeNodes = new List<ProductTreeNode>();
			foreach (ProductTreeNode node in root.Children)
			{
				ExpandNodes(productTreeNodes, node);
			}
			return productTreeNodes;
		}

		/// <summary>
		/// Adds children before their parent, so each node appears after its whole subtree.
		/// </summary>
		private static void ExpandNodes(ICollection<ProductTreeNode> productTreeNodes, ProductTreeNode node)
		{
			foreach (ProductTreeNode child in node.Children)
			{
				ExpandNodes(productTreeNodes, child);
			}
			productTreeNodes.Add(node);
		}
	}
}
