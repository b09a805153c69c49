/*
 * A single parameterless call that returns an Institution to the caller.
 */
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS108SelectInstitutionPresenter
    {
        Institution SelectInstitution();
    }
}
