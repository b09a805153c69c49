/*
 * Declares the EPJ API as nineteen operations. Each takes a request object and returns the
 * matching Svar type, for example LesCave gives LesCaveSvar and Lukk gives LukkSvar. A new
 * operation follows the same pairing of request and answer types.
 */
using FM.Common.DataModel.EpjApi;
namespace FM.Common.ClientServerApi.Epj
{
    public interface IEpjApi
    {
        LesCaveSvar LesCave(LesCave parameter);
        LesVarslingerSvar LesVarslinger(LesVarslinger parameter);
        LesTakstSvar LesTakst(LesTakst parameter);
        /// <summary>
        /// LesVarerIBruk is the only operation with arguments beyond its request: one flag for
        /// converting M1 to V24 and one for including deleted items.
        /// </summary>
        LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24, bool includeDeleted);
        SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter);
        SkrivCaveSvar SkrivCave(SkrivCave parameter);
        SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter);
        StartPasientSvar StartPasient(StartPasient parameter);
        StartInboxSvar StartInbox(StartInbox parameter);
        StartCaveSvar StartCave(StartCave parameter);
        LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter);
        LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter);
        SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter);
        LukkSvar Lukk(Lukk parameter);
        SkrivPasientSvar SkrivPasient(SkrivPasient parameter);
        SkrivUtSvar SkrivUt(SkrivUt parameter);
        LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter);
        SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivning(SkrivLibVedUtskrivning parameter);
        SkrivSystemInfoSvar SkrivSystemInfo(SkrivSystemInfo parameter);
    }
}
