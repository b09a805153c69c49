/*
 * WCF contract in which every operation takes an untyped XElement request and returns an XElement
 * response. The contract therefore fixes no request or response schema, and WCF carries both as
 * plain XML.
 */
using System.ServiceModel;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfNewEpjApiService
  {
    [OperationContract]
    XElement LesCave(XElement untyped);

    [OperationContract]
    XElement LesVarslinger(XElement untyped);

    [OperationContract]
    XElement LesTakst(XElement untyped);

    /// <summary>
    /// Only this operation takes flags beside the XML request: one for M1-to-V24 conversion and one
    /// for including deleted items.
    /// </summary>
    [OperationContract]
    XElement LesVarerIBruk(XElement untyped, bool convertM1ToV24, bool includeDeleted);

    [OperationContract]
    XElement SkrivCave(XElement untyped);

    [OperationContract]
    XElement SkrivKorrespondanseInfo(XElement untyped);

    [OperationContract]
    XElement LesAntallMeldingerForSignering(XElement untyped);

    [OperationContract]
    XElement SlaSammenPasienter(XElement untyped);

    [OperationContract]
    XElement LesSisteVibCaveOppdatering(XElement untyped);

    [OperationContract]
    XElement SkrivPasient(XElement untyped);

    [OperationContract]
    XElement SkrivBrukerInfo(XElement untyped);

    [OperationContract]
    XElement LesPasientStatus(XElement untyped);

    [OperationContract]
    XElement SkrivLibVedUtskrivning(XElement untyped);

    [OperationContract]
    XElement SkrivSystemInfo(XElement untyped);
  }
}
