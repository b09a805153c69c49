namespace FM.Common.DataModel
{
    /// <summary>
    /// Bruk (7488): the areas of use a prescription can name.
    /// </summary>
    public interface IBruksomrade : ICodingSystem<CodedValue>
    {
    }
}
