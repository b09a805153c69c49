/*
 * Declares the calls the client offers on its EPJ API, each taking a single request object and
 * returning a response type named after the method with a Svar suffix. LesVarerIBruk is the only
 * call that takes a second argument, a flag passed alongside its request.
 */
using FM.Common.DataModel.EpjApi;

namespace FM.Client.Model.EpjApi
{
    public interface IEpjApi
    {
        LesCaveSvar LesCave(LesCave parameter);

        LesVarslingerSvar LesVarslinger(LesVarslinger parameter);

        LesTakstSvar LesTakst(LesTakst parameter);

        LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24);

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
    }
}
