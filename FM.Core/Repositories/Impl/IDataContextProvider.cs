/*
 * Hands out new FmDataContext instances and exposes a parameterless Flush.
 */
namespace FM.Core.Repositories.Impl
{
    public interface IDataContextProvider
    {
         FmDataContext GetNewDataContext();
         void Flush();
    }
}
