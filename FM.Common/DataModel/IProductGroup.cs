/*
 * Coding system of product groups that also exposes Fib, Nib and Fenylketonuri as strings.
 */
namespace FM.Common.DataModel
{
    public interface IProductGroup :ICodingSystem<CodedValue>
    {
        string Fib { get; }
        string Nib { get; }
        string Fenylketonuri { get; }
    }
}
