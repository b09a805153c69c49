namespace FM.Client.Model.EpjApi.EpjApiCom
{
    /// <summary>
    /// The implementation behind the COM class the EPJ calls (EpjApiComClass): the same operations,
    /// each taking and returning the XML as a string.
    /// </summary>
    public interface IEpjApiBridge : _EpjApiComClass
    {
    }
}
