/*
 * Data holder that groups a session id with its VibItems, RefNumbers and IncludedM25 flag.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public class M96CacheResult
    {
        public Guid SessionId { get; set; }

        public IList<VibItem> VibItems { get; set; }

        public bool IncludedM25 { get; set; }

        public IList<string> RefNumbers { get; set; }
    }
}
