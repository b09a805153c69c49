/*
 * Returns the stored forms as a list of CodedValue entries.
 */
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IStoredFormsRepository
    {
        IList<CodedValue> GetStoredForms();
    }
}
