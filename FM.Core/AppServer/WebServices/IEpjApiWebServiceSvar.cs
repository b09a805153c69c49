namespace FM.Core.AppServer.WebServices
{
    /// <summary>
    /// The reply every operation of the EPJ API web services gives (typeSvar of each version): a
    /// return code (none, 0 for success, 2 when BaseEpjApiWebService caught an error, ...), the error
    /// text for the EPJ and the internal one.
    /// </summary>
    public interface IEpjApiWebServiceSvar
    {
        int? Returkode { get; set; }

        string Feilmelding { get; set; }

        string InternFeilmelding { get; set; }
    }
}

namespace FM.Core.AppServer.WebServices.V2019_04_30
{
    /// <summary>
    /// The 2019-04-30 version names the reply contract in its own namespace; it is the same contract.
    /// </summary>
    public interface IEpjApiWebServiceSvar : FM.Core.AppServer.WebServices.IEpjApiWebServiceSvar
    {
    }
}
