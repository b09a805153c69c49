/*
 * WCF contract that returns coding systems as XML, either one by id or several from a list of ids,
 * and that asks for coding systems newer than a given Binary version stamp.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.ServiceModel;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
    [ServiceContract]
    public interface IWcfCodingSystemService
    {
        [OperationContract]
        XElement GetCodingSystem(string infoId);

        [OperationContract]
        IList<XElement> GetCodingSystems(IList<string> infoIds);
               
        [OperationContract]
        VersionedKodeverks GetNewerCodingSystemsOrNull(IList<string> infoIds, Binary version);
               
    }
}
