// Stand-in for an outside library: the dose converter's own typed view of a KITH Forskrivning (2010-04-01)
// Dosering element. It wraps the untyped element; the program converts its own Dosering to it by an
// explicit cast from XElement.
using System.Xml.Linq;

namespace Alvitia.DoseConverter.DataModel.Forskrivning.V2010_04_01
{
    public class Dosering
    {
        public Dosering(XElement untyped)
        {
            Untyped = untyped;
        }

        public XElement Untyped { get; }

        public static explicit operator Dosering(XElement xe)
        {
            return xe == null ? null : new Dosering(xe);
        }
    }
}
