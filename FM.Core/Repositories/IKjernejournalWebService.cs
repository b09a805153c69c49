/*
 * Declares one medication lookup that takes a FinnLegemidlerRequest plus an hprId and returns a
 * LegemiddelResponse.
 */
using FM.Core.Repositories.Kjernejournal;
using FM.Core.Repositories.Kjernejournal.Api;

namespace FM.Core.Repositories
{
	public interface IKjernejournalWebService
	{
		LegemiddelResponse FinnLegemidler(FinnLegemidlerRequest request, string hprId);
	}
}
