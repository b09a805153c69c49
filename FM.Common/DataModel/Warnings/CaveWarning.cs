/*
 * Groups cave warning names under a shared description and merges such groups across warnings.
 * CaveWarningInfo keeps (name, group id) pairs with one description, and CaveWarning holds a list
 * of them and offers the with-change actions and Cancel. Add folds another CaveWarning in by
 * matching descriptions. The text properties render each group as "description (names)" and join
 * the groups with " / ".
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class CaveWarningInfo
    {
        /// <summary>
        /// Pairs of name and cave group id; the constructor drops pairs whose name is null, and
        /// AddDistinctName skips names already present.
        /// </summary>
        [DataMember] private List<System.Tuple<string, System.Guid>> names;
        [DataMember] public string Description { get; set; }

        public List<System.Tuple<string, System.Guid>> Names
        {
            get { return names ?? new List<System.Tuple<string, System.Guid>>(); }
        }

        public List<string> WarningNames
        {
            get 
            { 
                // Names that differ only in group id appear once, e.g. (a, g1) and (a, g2) give
                // [a].
                return names.Select(name => name.Item1).Distinct().ToList();
            }
        }

        public string NamesList
        {
            get { return string.Join(", ", Names.Select(x => x.Item1)); }
        }

        public System.Guid FirstNamedCaveGroupId
        {
            // Requires at least one name; First throws on an empty list.
            get { return names.First().Item2; }
        }

        public System.Tuple<IList<string>, string> GetTupleForm()
        {
            return new System.Tuple<IList<string>, string>(WarningNames, Description);
        }

        public void AddDistinctName(System.Tuple<string, System.Guid> newName)
        {
            // Duplicates are judged by name text alone, so a pair whose name already exists under
            // another group id is dropped.
            if (WarningNames != null && !WarningNames.Contains(newName.Item1))
            {
                Names.Add(newName);
            }
        }

        public CaveWarningInfo(string description, List<System.Tuple<string, System.Guid>> warningNamesAndCaveGroupIds)
        {
            Description = description;
            names = warningNamesAndCaveGroupIds.Where(n => n.Item1 != null).ToList();
        }
    }

    [DataContract]
    public sealed class CaveWarning : ClinicalWarning
    {
        [DataMember]
        private List<CaveWarningInfo> warningInfos = new List<CaveWarningInfo>();

        public IList<CaveWarningInfo> WarningInfos { get { return warningInfos;  } }

        public IList<System.Tuple<IList<string>, string>> Warnings
        {
            get { return warningInfos.Select(newWarning => newWarning.GetTupleForm()).ToList(); }
        }

        public CaveWarning(IEnumerable<CaveWarningInfo> caveWarningInfos)
        {
            AllowedActions.Add(Actions.RenewWithChange);
            AllowedActions.Add(Actions.UpdateWithChange);
            AllowedActions.Add(Actions.ImportWithChange);
            AllowedActions.Add(Actions.Cancel);
            if (caveWarningInfos != null)
            {
                // A null sequence leaves the list empty.
                warningInfos.AddRange(caveWarningInfos.Where(cw => cw.WarningNames != null));
            }
        }

        public void Add(CaveWarning caveWarning)
        {
            if (caveWarning != null)
            {
                foreach (CaveWarningInfo warning in caveWarning.WarningInfos)
                {
                    // The merge key is Description. When no group has that description, the
                    // incoming info object itself is appended, so later infos in the same loop can
                    // merge into it.
                    IEnumerable<CaveWarningInfo> descriptions = warningInfos.Where(x => x.Description == warning.Description);
                    if (!descriptions.Any())
                    {
                        WarningInfos.Add(warning);
                    }
                    else
                    {
                        // Example: existing (Allergy, [a/g1]) and incoming (Allergy, [a/g2, b/g3])
                        // leave [a/g1, b/g3].
                        foreach (CaveWarningInfo description in descriptions)
                        {
                            foreach (System.Tuple<string, System.Guid> name in warning.Names)
                            {
                                description.AddDistinctName(name);
                            }
                        }
                    }
                }
            }
        }

        public IEnumerable<string> CaveWarningTexts
        {
            get
            {
                // Example: description D with names a, a, b gives "D (a, b)", since WarningNames
                // is distinct.
                return WarningInfos.Select(warning => string.Format("{0} ({1})", warning.Description, string.Join(", ", warning.WarningNames)));
            }
        }
        public string CaveWarningText
        {
            get { return string.Join(" / ", CaveWarningTexts); }
        }
    }
}
