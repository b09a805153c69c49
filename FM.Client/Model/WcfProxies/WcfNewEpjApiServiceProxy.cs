/*
 * Proxy for a contract whose operations take and return untyped XElement documents. Each method
 * passes its element to the same-named service operation via the inherited Execute and returns the
 * reply element. The client neither checks nor reshapes the XML in either direction. It is built
 * through the service locator like the other admin-style proxies.
 */
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfNewEpjApiServiceProxy : WcfServiceProxy<IWcfNewEpjApiService>, IWcfNewEpjApiService
    {
        public WcfNewEpjApiServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// This is the pattern for every method in the class. The lambda captures the element
        /// argument, and Execute supplies the service instance when it runs the call.
        /// </summary>
        public XElement LesCave(XElement untyped)
        {
            return Execute(service => service.LesCave(untyped));
        }

        public XElement LesVarslinger(XElement untyped)
        {
            return Execute(service => service.LesVarslinger(untyped));
        }

        public XElement LesTakst(XElement untyped)
        {
            return Execute(service => service.LesTakst(untyped));
        }

        /// <summary>
        /// This is the only method here with arguments beyond the element. The two flags travel as
        /// separate parameters next to it, in the order convertM1ToV24 and then includeDeleted.
        /// </summary>
        public XElement LesVarerIBruk(XElement untyped, bool convertM1ToV24, bool includeDeleted)
        {
            return Execute(service => service.LesVarerIBruk(untyped, convertM1ToV24, includeDeleted));
        }

        public XElement SkrivCave(XElement untyped)
        {
            return Execute(service => service.SkrivCave(untyped));
        }

        public XElement SkrivKorrespondanseInfo(XElement untyped)
        {
            return Execute(service => service.SkrivKorrespondanseInfo(untyped));
        }

        public XElement LesAntallMeldingerForSignering(XElement untyped)
        {
            return Execute(service => service.LesAntallMeldingerForSignering(untyped));
        }

        public XElement SlaSammenPasienter(XElement untyped)
        {
            return Execute(service => service.SlaSammenPasienter(untyped));
        }

        public XElement LesSisteVibCaveOppdatering(XElement untyped)
        {
            return Execute(service => service.LesSisteVibCaveOppdatering(untyped));
        }

        public XElement SkrivPasient(XElement untyped)
        {
            return Execute(service => service.SkrivPasient(untyped));
        }

        public XElement SkrivBrukerInfo(XElement untyped)
        {
            return Execute(service => service.SkrivBrukerInfo(untyped));
        }

        public XElement LesPasientStatus(XElement untyped)
        {
            return Execute(service => service.LesPasientStatus(untyped));
        }

        public XElement SkrivLibVedUtskrivning(XElement untyped)
        {
            return Execute(service => service.SkrivLibVedUtskrivning(untyped));
        }

        public XElement SkrivSystemInfo(XElement untyped)
        {
            return Execute(service => service.SkrivSystemInfo(untyped));
        }
    }
}
