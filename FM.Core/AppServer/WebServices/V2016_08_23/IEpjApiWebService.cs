/*
 * Defines the WCF contract for one web API endpoint. Every operation except Ping and LesVarerIBruk
 * takes a single request object and returns the type with the same name plus Svar.
 */
using System.ServiceModel;

namespace FM.Core.AppServer.WebServices.V2016_08_23
{
    /// <summary>
    /// Name is shared with the contracts in the other versioned namespaces, so only Namespace tells
    /// them apart. Default SOAP actions and message element names are built from both values.
    /// </summary>
    [ServiceContract(Name = "FM.WebService", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/webapi/2016-06-22")]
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
        /// The bool travels as a second element inside the wrapped request message, next to the
        /// LesVarerIBruk object.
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
