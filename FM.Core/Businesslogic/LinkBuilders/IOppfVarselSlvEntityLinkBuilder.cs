/*
 * Builds entity links for new SLV warning records, logging to the console logger.
 */
using System.Collections.Generic;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.LinkBuilders
{
    public interface IOppfVarselSlvEntityLinkBuilder
    {
        void BuildLinks(IEnumerable<OppfVarselSlv> newSlvWarnings, IConsoleLogger consoleLogger);
    }
}
