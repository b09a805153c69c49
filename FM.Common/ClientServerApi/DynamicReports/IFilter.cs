/*
 * Filters expose a name and whether they hold values, and IIdFilter<T> adds a settable id list. In
 * PrescriptionTypes no member has the value 4, and Vaccine is an alias of Vaccines (1).
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FM.Common.ClientServerApi.DynamicReports
{
    public interface IFilter
    {
        string Name { get; }
        bool IsPopulated { get; }
    }

    public interface IIdFilter<T> : IFilter
    {
        IList<T> Ids { get; set; }
    }

    public enum PrescriptionTypes
    {
        Lib = 0, 
        Vaccines = 1, 
        Nib = 2, 
        Fib = 3,
        Compounded = 5,
        Vaccine = Vaccines
    }
}
