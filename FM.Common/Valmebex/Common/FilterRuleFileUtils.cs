/*
 * Reads, writes, lists and deletes filter rule XML files kept in Folders.FmSnapinFilterFileFolder.
 * Save and Load map a FilterRuleFile to and from a FlashCopy-Manager root holding one
 * FcmFilterRules element with a Rules list. GetFilterRuleFiles calls IsValidFilterRuleFile on each
 * file, and that method calls Load, so a file is listed only if it parses and its header matches.
 * Most failures are caught and reported as false, null or an empty list rather than thrown; Delete
 * is the exception.
 */
namespace Valmebex.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using Fm.Diagnostics.Tracing;

    public class FilterRuleFileUtils
    {
        #region Filter File Utils

        /// <summary>
        /// Store a single FileRuleFile element created by user to file.
        /// </summary>
        /// <param name="filename">Filter rule file</param>
        /// <param name="ruleFile">FcmFilterRule element</param>
        public bool Save(string filename, FilterRuleFile ruleFile)
        {
            bool result = false;

            try
            {
                if (ruleFile != null)
                {
                    // An empty rule list is padded with one default rule, which also changes the
                    // caller's object; a null list makes the query below throw, and Save then
                    // returns false.
                    if (ruleFile.FilterRuleList != null && ruleFile.FilterRuleList.Count == 0)
                        ruleFile.FilterRuleList.Add(new FilterRule());

                    // XAttribute rejects null values, so any null string property ends up in the
                    // catch and a false result.
                    XElement xml = new XElement("FlashCopy-Manager",
                        new XElement("FcmFilterRules",
                            new XAttribute("FilterType", ruleFile.FilterType),
                            new XAttribute("Identifier", ruleFile.Identifier),
                            new XAttribute("Version", ruleFile.Version),
                            new XAttribute("Updated", ruleFile.Updated),
                            new XElement("Rules",
                                from o in ruleFile.FilterRuleList
                                select new XElement("Rule",
                                new XAttribute("Logic", o.Logic),
                                new XAttribute("ColumnLabel", o.ColumnLabel),
                                new XAttribute("ColumnProperty", o.ColumnProperty),
                                new XAttribute("ColumnType", o.ColumnType),
                                new XAttribute("Operator", o.Operator),
                                new XAttribute("Value", o.Value),
                                new XAttribute("EditorName", o.EditorName)))));

                    if (xml != null)
                    {
                        // Unlike Load and Delete, the file name is not stripped to its last part
                        // here. If the folder is empty, PathCombine returns null, Save throws, and
                        // the result stays false.
                        var name = Files.PathCombine(Folders.FmSnapinFilterFileFolder, filename);
                        xml.Save(name, SaveOptions.None);
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            return result;
        }

        /// <summary>
        /// Create a FilterRuleFile filled with a single entry represented by FilterRule.
        /// </summary>
        /// <returns>Return the FilterRuleFile element</returns>
        public FilterRuleFile Create()
        {
            FilterRuleFile element = null;

            try
            {
                // FilterType keeps the constructor's "FcmRuleFile", so a file saved from this
                // object passes the FilterType check in IsValidFilterRuleFile.
                element = new FilterRuleFile()
                {
                    Identifier = "Default",
                    Version = "1.0",
                    Updated = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(),
                    FilterRuleList = new FilterRuleList() { new FilterRule() }
                };
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            return element;
        }

        /// <summary>
        /// Load a single FilterRuleFile element with one or more FilterRules.
        /// </summary>
        /// <param name="filename">Filter rule file</param>
        /// <returns>Return the FilterRuleFile element</returns>
        public FilterRuleFile Load(string filename)
        {
            FilterRuleFile element = null;
            List<FilterRuleFile> list = null;

            try
            {
                // Path.GetFileName keeps only the last part of the name, so "sub\a.xml" is read as
                // "a.xml" from the filter folder and never from elsewhere.
                string name = Files.PathCombine(Folders.FmSnapinFilterFileFolder, Path.GetFileName(filename));
                XElement xml;
                using (XmlReader reader = XmlReader.Create(name, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    xml = XElement.Load(reader);
                }

                if (xml != null)
                {
                    // Only FcmFilterRules elements that sit directly under the root are read, and
                    // missing attributes become empty strings.
                    list = xml.Elements("FcmFilterRules")
                            .Select(el => new FilterRuleFile()
                            {
                                FilterType = (string)el.Attribute("FilterType") ?? string.Empty,
                                Identifier = (string)el.Attribute("Identifier") ?? string.Empty,
                                Version = (string)el.Attribute("Version") ?? string.Empty,
                                Updated = (string)el.Attribute("Updated") ?? string.Empty,
                                FilterRuleList = GetFilterRules(el),
                            }).ToList();

                    // First() throws when no FcmFilterRules element exists; the empty catch below
                    // turns that, and any parse or IO failure, into a null return with no trace.
                    if (list != null)
                        element = list.First();
                }
            }
            catch (Exception)
            {
            }

            return element;
        }

        /// <summary>
        /// Retrieve a list of filter rule file names from the filter rule folder.
        /// </summary>
        /// <param name="identifier">Report identifier</param>
        /// <param name="version">Report version</param>
        /// <returns>Returns a list of filter rule files</returns>
        public List<string> GetFilterRuleFiles(string identifier, string version)
        {
            List<string> list = new List<string>();

            try
            {
                // Only the top level of the folder is scanned. Names are returned without their
                // directory, which is the form Load and Delete expect.
                foreach (var filename in Directory.EnumerateFiles(Folders.FmSnapinFilterFileFolder))
                {
                    // A failure on one file is traced and skipped so the rest are still checked.
                    try
                    {
                        if (IsValidFilterRuleFile(new FileInfo(filename), identifier, version))
                            list.Add(Path.GetFileName(filename));
                    }
                    catch (Exception e)
                    {
                        Tm.TraceException(Tm.TraceFm, e);
                    }
                }
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            return list;
        }

        /// <summary>
        /// Delete filter rule file.
        /// </summary>
        /// <param name="filename">Filter rule file</param>
        public void Delete(string filename)
        {
            // A null or empty name does nothing, and a missing file is ignored. Exceptions from
            // File.Delete are not caught and reach the caller.
            if (!string.IsNullOrEmpty(filename))
            {
                string name = Files.PathCombine(
                    Folders.FmSnapinFilterFileFolder,
                    Path.GetFileName(filename)
                );

                if (File.Exists(name))
                    File.Delete(name);
            }
        }

        #endregion

        #region Support routines

        /// <summary>
        /// Checks if a filter rule file is valid.
        /// </summary>
        /// <param name="fileInfo">FileInfo object representing a file.</param>
        /// <param name="identifier">Report identifier</param>
        /// <param name="version">Report version</param>
        /// <returns>Returns TRUE if the file is a valid filter rule file else FALSE</returns>
        public bool IsValidFilterRuleFile(FileInfo fileInfo, string identifier, string version)
        {
            bool result = false;

            try
            {
                // The extension test ignores case, so "a.XML" passes while "a.xml.bak" or "a.xmlx"
                // does not.
                if (fileInfo.Extension.ToLowerInvariant().Equals(".xml") && ".xml".Count().Equals(fileInfo.Extension.Count()))
                {
                    // Load looks the name up in the filter folder, not in fileInfo's own
                    // directory.
                    FilterRuleFile element = Load(fileInfo.Name);

                    if (element != null)
                    {
                        // FilterType and version must match exactly, but the identifier is
                        // compared without case. For identifier "Backups" and version "1.0", a
                        // file with "backups"/"1.0" matches, but one with "1.00" does not. The
                        // identifier "*" accepts any file that loads. A null identifier throws,
                        // and the result is then false.
                        if ((element.FilterType.Equals("FcmRuleFile") &&
                            element.Identifier.ToLowerInvariant().Equals(identifier.ToLowerInvariant()) &&
                            element.Version.Equals(version)) || identifier.Equals("*"))
                        {
                            // Return TRUE that the file is a valid filter rule file
                            result = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            return result;
        }

        /// <summary>
        /// Process the set of FilterRule elements contained in a filter rule file.
        /// </summary>
        /// <param name="el">FcmFilterRule element</param>
        /// <returns>The filter rules of the element</returns>
        private FilterRuleList GetFilterRules(XElement el)
        {
            FilterRuleList list = new FilterRuleList();
            List<FilterRule> rules = null;

            try
            {
                // This checks every Rules child for a Rule at any depth, but the query below reads
                // only the first Rules element.
                var xrules = el.Elements("Rules").Descendants("Rule").FirstOrDefault();

                // Only process the __Rules__ element if it is in the filter rule file
                if (xrules != null)
                {
                    // Descendants also picks up Rule elements nested deeper than one level.
                    // FmColumnType is not read and stays null.
                    rules = (from t in el.Element("Rules").Descendants("Rule")
                             select new FilterRule()
                             {
                                 Logic = (string)t.Attribute("Logic") ?? string.Empty,
                                 ColumnLabel = (string)t.Attribute("ColumnLabel") ?? string.Empty,
                                 ColumnProperty = (string)t.Attribute("ColumnProperty") ?? string.Empty,
                                 ColumnType = (string)t.Attribute("ColumnType") ?? string.Empty,
                                 Operator = (string)t.Attribute("Operator") ?? string.Empty,
                                 Value = (string)t.Attribute("Value") ?? string.Empty,
                                 EditorName = (string)t.Attribute("EditorName") ?? string.Empty,
                             }).ToList();

                    list.AddRange(rules);
                }
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            // If no rules are present or an error occurs, the list comes back empty rather than
            // null, so Load always gets a usable list.
            return list;
        }

        #endregion
    }
}
