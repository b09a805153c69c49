/*
 * Shape of a reply that carries a nullable Returkode and two message strings, Feilmelding and
 * InternFeilmelding.
 */
namespace FM.Common.DataModel.EpjApi
{
    public interface IEpjApiSvar
    {
        int? Returkode { get; set; }
        string Feilmelding { get; set; }
        string InternFeilmelding { get; set; }
    }
}
