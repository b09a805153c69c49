/*
 * Holds a name and a list of string values. Both constructors copy the given values into a new
 * list with ToList, so later changes to the source sequence do not reach Values.
 */
using System.Collections.Generic;
using System.Linq;

using FM.Common.Framework.Logging;
using FM.Common.Utilities;

namespace FM.Core.Framework
{
    public class EntityLink
    {
        public string Name { get; set; }
        public IList<string> Values { get; set; }

        public EntityLink(string key, params string[] values) : this(key, (IEnumerable<string>) values)
        {
        }

        public EntityLink(string key, IEnumerable<string> values)
        {
            Name = key;
            Values = values.ToList();
        }
    }
}
