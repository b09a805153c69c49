/*
 * Declares converters into SamstemmingCaveItem from CaveInfo and from Allergi, each in a single
 * and a list form; the Allergi conversions also take a sender name and organisation.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.KritiskInformasjon.V2013_04_25;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface ISamstemmingCaveConverter
    {
        SamstemmingCaveItem FromCaveInfo(CaveInfo item);
        List<SamstemmingCaveItem> FromCaveInfoList(List<CaveInfo> item);
        SamstemmingCaveItem FromAllergi(Allergi item, string senderName, string senderOrganization);
        List<SamstemmingCaveItem> FromAllergiList(List<Allergi> item, string senderName, string senderOrganization);
    }
}
