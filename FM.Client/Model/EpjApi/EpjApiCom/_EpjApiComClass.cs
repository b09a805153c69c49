/*
 * A COM-visible dual interface whose members each take one string and return one string, so all
 * data crosses the boundary as text. The three Start members share names with CallbackType values
 * and with the three callbacks of IEpjCallback.
 */
using System.Runtime.InteropServices;

namespace FM.Client.Model.EpjApi.EpjApiCom
{
    /// <summary>
    /// Dual lets COM clients bind late through IDispatch or early through the vtable. Early-bound
    /// clients depend on member order and on the Guid below, so keep both fixed.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("D4A30B5E-C787-41EE-8E45-3723A3FD545A")]
    public interface _EpjApiComClass
    {
        string LesCave(string parameter);
        string LesVarslinger(string parameter);
        string LesTakst(string parameter);
        string LesVarerIBruk(string parameter);
        string SkrivBrukerInfo(string parameter);
        string SkrivCave(string parameter);
        string SkrivKorrespondanseInfo(string parameter);
        string StartPasient(string parameter);
        string StartInbox(string parameter);
        string StartCave(string parameter);
        string LesSisteVibCaveOppdatering(string parameter);
        string LesAntallMeldingerForSignering(string parameter);
        string SlaSammenPasienter(string parameter);
        string Lukk(string parameter);
        string SkrivPasient(string parameter);
        string SkrivUt(string parameter);
        string LesPasientStatus(string parameter);
        string SkrivLibVedUtskrivning(string parameter);
        string SkrivSystemInfo(string parameter);
    }
}
