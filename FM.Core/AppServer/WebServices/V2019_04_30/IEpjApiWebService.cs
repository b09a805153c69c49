/*
 * Declares the WCF contract for one web API endpoint. Every operation except Ping and
 * LesVarerIBruk takes a single request object and returns the same-named type with Svar appended.
 */
using System.ServiceModel;

namespace FM.Core.AppServer.WebServices.V2019_04_30
{
    /// <summary>
    /// The Name matches the other EpjApi contracts. This Namespace is therefore what separates its
    /// default SOAP actions and message element names from theirs.
    /// </summary>
    [ServiceContract(Name = "FM.WebService", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/webapi/2019-04-30")]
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
        /// The bool becomes a second element in the wrapped request, next to the LesVarerIBruk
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

        /// <summary>
        /// The contracts in the V2016 to V2018 namespaces do not declare this operation. Clients
        /// built from them cannot call it.
        /// </summary>
        [OperationContract]
        SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivning(SkrivLibVedUtskrivning parameter);
        #endregion
    }
}
