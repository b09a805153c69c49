using FM.Common.DataModel.DocumentConverter;

namespace VALMEBEX.Common.DataModel.DocumentConverter.V25ToV24
{
    /// <summary>
    /// Turns a Forskrivning of schema version 2.5 (2013-10-08) into the 2.4 form (2010-04-01).
    /// </summary>
    public interface IForskrivningV25ToV24DocumentConverter : IDocumentConverter
    {
    }
}
