/*
 * Base class for coding systems backed by an OppfKodeverk passed in by the subclass constructor;
 * each subclass supplies the OID. AllElements returns the elements whose first term is not null,
 * ordered by that term's text. It returns an empty list when no data is loaded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;

using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel;

namespace VALMEBEX.Common.DataModel
{
    public abstract class CodingSystemBase : ICodingSystemBase
    {
        public abstract string Oid { get; }

        protected CodingSystemBase(OppfKodeverk oppfKodeverk)
        {
            FestData = oppfKodeverk;
        }

        public IList<Element> AllElements
        {
            get
            {
                var allElements = new List<Element>();

                if (FestData != null)
                {
                    // A new list is filtered and sorted on every read. First() throws if an
                    // element has no terms.
                    allElements = FestData.Element
                        .Where(element => element.Term.First() != null)
                        .OrderBy(element => element.Term.First().Term1)
                        .ToList();
                }

                return allElements;
            }
        }

        protected OppfKodeverk FestData { get; set; }

        public bool FestDataIsNull => null == FestData;

        protected static XElement LoadXmlResource(string fileName)
        {
            XElement result;

            // The resource name is the CodingSystems namespace, a dot, then fileName, e.g.
            // "<namespace>.x.xml". A missing resource throws an exception rather than returning
            // null.
            var resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(CodingSystems).Namespace + "." + fileName);

            if (resourceStream != null)
            {
                result = XElement.Load(resourceStream);
                resourceStream.Close();
            }
            else
            {
                throw new System.Exception($"Could not load resource file ({fileName}).");
            }

            return result;
        }
    }
}
