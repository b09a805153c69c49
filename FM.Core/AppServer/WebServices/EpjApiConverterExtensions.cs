using FM.Common.DataModel.Xsd;

namespace FM.Core.AppServer.WebServices
{
    /// <summary>
    /// The extension form of EpjApiConverter.ConvertSimilar the versioned EPJ API web services call
    /// (source.ConvertSimilar&lt;T&gt;()): a new T with the source's properties copied by name.
    /// </summary>
    public static class EpjApiConverterExtensions
    {
        public static T ConvertSimilar<T>(this object sourceObject) where T : new()
        {
            return EpjApiConverter.ConvertSimilar<T>(sourceObject);
        }
    }
}
