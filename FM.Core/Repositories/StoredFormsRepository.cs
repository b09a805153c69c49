/*
 * Lists the form codes from the coding system whose numeric value appears among stored form
 * values.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Core.Repositories.Impl;
namespace FM.Core.Repositories
{
	public class StoredFormsRepository : IStoredFormsRepository
	{
		private readonly IDataContextProvider dataContextProvider;
		private readonly ICodingSystems codingSystems;
		private const string NorskBokmal = "NO";

        public StoredFormsRepository(IDataContextProvider dataContextProvider, ICodingSystems codingSystems)
		{
			this.dataContextProvider = dataContextProvider;
			this.codingSystems = codingSystems;
		}

		/// <summary>
		/// The result keeps the coding system's order. It is empty when either the stored values or
		/// the form codes are empty. Codes that do not parse as int are skipped, and each match
		/// becomes a new CodedValue with V, DN and S copied.
		/// </summary>
		public IList<CodedValue> GetStoredForms()
		{
			var results = new List<CodedValue>();
			using (var db = dataContextProvider.GetNewDataContext())
			{
				var modeIds = db.StoredFormEntities.Select(mode => mode.Value).ToList();
				if (modeIds.Any() && codingSystems.Form != null && codingSystems.Form.All.Count > 0)
				{
					foreach (var form in codingSystems.Form.All)
					{
						int kode=-1;
						if (int.TryParse(form.V, out kode) && modeIds.Any(v => v == kode))
						{
							results.Add(new CodedValue()
							{
								V = form.V,
                                DN = form.DN,
								S = form.S
							});
						}
					}
				}
			}
			return results;
		}
	}
}
