/*
 * Declares the WCF contract for one web API endpoint. Each operation but Ping and LesVarerIBruk
 * takes one request object and answers with the same-named type ending in Svar.
 */
using System.ServiceModel;

namespace FM.Core.AppServer.WebServices.V2017_11_01
{
    /// <summary>
    /// All EpjApi contracts share this Name. Default SOAP actions and message elements therefore
    /// differ between them only through the Namespace.
    /// </summary>
    [ServiceContract(Name = "FM.WebService", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/webapi/2017-11-01")]
    public interface IEpjApiWebService
    {
        #region Operations
        [OperationContract]
        string Ping(string inputString);

        [OperationContract]
        LesCaveSvar LesCave(LesCave parameter);

        [OperationContract]
        LesVarslingerSvar LesVarslinger(LesVarslinger parameter);

        [OperationContract]
        LesTakstSvar LesTakst(LesTakst parameter);

        /// <summary>
        /// In the wrapped request, the bool becomes a second child element after the LesVarerIBruk
        /// object.
        /// </summary>
        [OperationContract]
        LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24);

        [OperationContract]
        SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter);
        [OperationContract]
        SkrivCaveSvar SkrivCave(SkrivCave parameter);


        [OperationContract]
        SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter);

        [OperationContract]
        LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter);

        [OperationContract]
        LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter);

        [OperationContract]
        SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter);

        [OperationContract]
        SkrivPasientSvar SkrivPasient(SkrivPasient parameter);

        [OperationContract]
        LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter);
        #endregion
    }
}
