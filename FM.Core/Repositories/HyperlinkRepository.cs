/*
 * Stores named links per organization hierarchy and reads them back in saved order. It also
 * resolves an institution configuration to its hierarchy and supplies a fixed default set. Each
 * call opens and disposes its own data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl; 
namespace FM.Core.Repositories
{
	public class HyperlinkRepository : IHyperlinkRepository
	{
		private readonly IDataContextProvider dataContextProvider;
		public HyperlinkRepository(IDataContextProvider dataContextProvider)
		{
			this.dataContextProvider = dataContextProvider;
		}

		/// <summary>
		/// Replaces the hierarchy's whole set: the delete and the inserts go in one SubmitChanges,
		/// and an empty list clears it. Ids are freshly generated strings. Order comes from
		/// IndexOf, so the same instance listed twice gets the first index both times.
		/// </summary>
		public void Save(IList<Hyperlink> hyperlinks, Guid organizationHierarchyId)
		{
			using (var db = dataContextProvider.GetNewDataContext())
			{
				//Save hyperlinks
				var dbEntities = hyperlinks.Select(x => new HyperlinkEntity()
				{
					Id = SequentialGuid.NewGuid().ToString(),
					Name = x.Name,
    				Url = x.Url,
					Order = hyperlinks.IndexOf(x),
					OrganizationHierarchyId = organizationHierarchyId
				});

				//Delete all from database for this organizationHierarchyId
				db.HyperlinkEntities.DeleteAllOnSubmit(db.HyperlinkEntities.Where(x => x.OrganizationHierarchyId == organizationHierarchyId));
				
				//Insert
				db.HyperlinkEntities.InsertAllOnSubmit(dbEntities);
				db.SubmitChanges();
			}
		}
		public IList<Hyperlink> LoadAllbyOrganizationHierarchyId(Guid organizationHierarchyId)
		{
			using (var db = dataContextProvider.GetNewDataContext())
			{
				// Any() and the projection each query the database. Stored ids are parsed back
				// into Guids.
				var entities = db.HyperlinkEntities.Where(x => x.OrganizationHierarchyId == organizationHierarchyId).OrderBy(x => x.Order);
				if (entities.Any())
				{
					return entities.Select(x => new Hyperlink
					{
						Id = new Guid(x.Id),
						Name = x.Name,
						Url = x.Url,
						OrganizationHierarchyId = x.OrganizationHierarchyId
					}).ToList();
				}
				return new List<Hyperlink>();
			}
		}

		/// <summary>
		/// An unknown configuration id gives an empty list. The delegated load opens a second
		/// context while this one is still open.
		/// </summary>
		public IList<Hyperlink> LoadAllbyInstitutionConfigurationId(Guid institutionConfigurationId)
		{
			using (var db = dataContextProvider.GetNewDataContext())
			{
				var institutionConfiguration  = db.InstitutionConfigurationEntities.FirstOrDefault(x => x.Id == institutionConfigurationId);
				if (institutionConfiguration != null && institutionConfiguration.OrganizationHierarchyId != Guid.Empty)
					return LoadAllbyOrganizationHierarchyId(institutionConfiguration.OrganizationHierarchyId);
				return new List<Hyperlink>();
			}
		}

		/// <summary>
		/// Builds a new list of five links on each call, with no Id or hierarchy set. Their URLs
		/// carry tokens between dollar signs that this class leaves unreplaced.
		/// </summary>
		public List<Hyperlink> DefaultHyperlinks()
		{
			return new List<Hyperlink>
			{
			  new Hyperlink 
			  { 
				  Name = "Felleskatalogen", 
				  Url = "http://felleskatalogen.no/medisin/sok?type=fktekst&felt=navnformstyrke&sokord=$NavnFormStyrke$" 
			  },
			new Hyperlink 
			  { 
				  Name = "Norsk Elektronisk Legehåndbok", 
				  Url = "http://legehandboka.no/sok?q=$ATC$" 
			  },
			new Hyperlink 
			  { 
				  Name = "Norsk legemiddelhåndbok", 
				  Url = "http://legemiddelhandboka.no/s%C3%B8keresultat/?q=$Varenavn$" 
			  },
			 new Hyperlink 
			  { 
				  Name = "Relis", 
				  Url = "http://www.relis.no/sok/#?q=$Varenavn$" 
			  },
			  new Hyperlink 
			  { 
				  Name = "Virkestoff", 
				  Url = "http://www.relis.no/sok/#?q=$Virkestoff$" 
			  },
			};
		}
	}
}
