/*
 * Reads and writes a list of name/URI pairs kept in the XML file at Files.FavoriteLinksFile.
 * GetFavoriteLinks parses that file into a BindingList of FavoriteLink objects, and
 * SaveFavoriteLinks writes a list back in the same element layout, so each method's output is the
 * other's input. Both methods trace and swallow exceptions, so callers get an empty list or an
 * unchanged file instead of an error.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Fm.Diagnostics.Tracing;

namespace Valmebex.Common
{
    #region Types

    public class FavoriteLink
    {
        public string Name { get; set; }
        public string Uri { get; set; }
    }
    #endregion

    public class FavoriteLinks
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public FavoriteLinks()
        {
        }

        #endregion

        /// <summary>
        /// Loads the favorite links URL's into memory
        /// </summary>
        /// <returns>a bindinglist of favorite links</returns>
        public BindingList<FavoriteLink> GetFavoriteLinks()
        {
            Tm.TraceEnter(Tm.TraceFm);

            BindingList<FavoriteLink> srv = new BindingList<FavoriteLink>();

            try
            {
                // A missing path or a missing file is not an error here; the caller simply gets an
                // empty list.
                if (string.IsNullOrEmpty(Files.FavoriteLinksFile))
                {
                    Tm.TraceInformation(Tm.TraceFm, "Favorite links file is null or empty");
                    return srv;
                }

                if (!File.Exists(Files.FavoriteLinksFile))
                {
                    Tm.TraceInformation(Tm.TraceFm, "Favorite links file does not exist - {0}", Files.FavoriteLinksFile);
                    return srv;
                }
                // DTDs are ignored and no resolver is set, so no external entities are fetched.
                // Whitespace nodes are dropped.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, IgnoreWhitespace = true };
                XElement doc;
                using (XmlReader reader = XmlReader.Create(Files.FavoriteLinksFile, settings))
                    doc = XElement.Load(reader);

                if (doc == null)
                {
                    Tm.TraceInformation(Tm.TraceFm, "Favorite link elements were not loaded");
                    return srv;
                }

                // Expects a root element holding FavoriteLinksItems, which holds Item elements
                // with Name and Uri attributes; Descendants also picks up nested Items. A missing
                // element or attribute throws NullReferenceException when the query runs.
                var favorites = from el in doc.Element("FavoriteLinksItems").Descendants("Item")
                                select new FavoriteLink
                                {
                                    Name = el.Attribute("Name").Value,
                                    Uri = el.Attribute("Uri").Value

                                };
                // Count() runs the whole query, so a bad Item anywhere throws here and the list
                // stays empty. The foreach then runs the query again and builds new objects.
                Tm.TraceInformation(Tm.TraceFm, String.Format("{0} favorite link items were obtained", favorites.Count()));
                foreach (var favoriteLink in favorites)
                {
                    Tm.TraceInformation(Tm.TraceFm, String.Format("Adding favorite link - {0} -- {1} to list", favoriteLink.Name, favoriteLink.Uri));
                    srv.Add(favoriteLink);  // note this trace must be done outside of Linq so it is not traced each time list is accessed
                }
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            Tm.TraceReturn(Tm.TraceFm);
            return srv;
        }

        public void SaveFavoriteLinks(BindingList<FavoriteLink> items)
        {
            try
            {
                // Builds the layout GetFavoriteLinks reads. A null Name or Uri makes XAttribute
                // throw before Save, so the existing file is left as it was.
                XElement doc = new XElement("FavoriteLinks",
                    new XElement("FavoriteLinksItems",
                        from o in items
                        select new XElement("Item",
                            new XAttribute("Name", o.Name),
                            new XAttribute("Uri", o.Uri))));

                doc.Save(Files.FavoriteLinksFile);

            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
        }

    }

}
