/*
 * Contract for turning a value of type T into a JSON string; contravariant in T.
 */
namespace FM.Common.DataModel.Warnings
{
    public interface ISimpleJson<in T>
    {
        string ToJson(T obj);
    }
}
