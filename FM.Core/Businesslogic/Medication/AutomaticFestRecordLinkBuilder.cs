using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;
using FM.Core.Businesslogic.LinkBuilders;
using FM.Core.Framework;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Medication
{
    /// <summary>
    /// Rebuilds the catalogue links when the settings ask for it ("System.ForceFestRecordLinkRebuildKat{catalogue}"
    /// set, as a database merge sets them): the SLV warnings' links (KatVarselSlv) are written anew from all stored
    /// warnings; the other catalogues' records are found by id and have no links to rebuild. The flags are then
    /// cleared in the same transaction, so a failed rebuild leaves them set.
    /// </summary>
    public class AutomaticFestRecordLinkBuilder : IAutomaticFestRecordLinkBuilder
    {
        private const string FlagPrefix = "System.ForceFestRecordLinkRebuildKat";
        private const string SlvWarningsFlag = FlagPrefix + "VarselSlv";

        private readonly IServiceLocator serviceLocator;

        public AutomaticFestRecordLinkBuilder(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        public bool IsRebuildNeeded
        {
            get
            {
                using (new RequestScope())
                using (Transactions.NewTransactionScopeWithMaximumTimeout())
                {
                    return this.FlagsSet().Any();
                }
            }
        }

        /// <summary>
        /// True when a rebuild was run; false when none was needed or it failed.
        /// </summary>
        public bool ReBuildIfNeeded()
        {
            try
            {
                using (new RequestScope())
                using (var scope = Transactions.NewTransactionScopeWithMaximumTimeout())
                {
                    var flags = this.FlagsSet();
                    if (!flags.Any())
                    {
                        return false;
                    }

                    if (flags.Contains(SlvWarningsFlag))
                    {
                        var warnings = this.serviceLocator.Get<IFestRecordRepository<OppfVarselSlv>>().GetAllRecords();
                        this.serviceLocator.Get<IOppfVarselSlvEntityLinkBuilder>().BuildLinks(warnings, new ConsoleLogger());
                    }

                    this.serviceLocator.Get<IServerConfigurationRepository>().Save(flags.ToDictionary(flag => flag, flag => string.Empty));
                    scope.Complete();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private IList<string> FlagsSet()
        {
            return this.serviceLocator.Get<IServerConfigurationRepository>().GetConfig()
                .Where(setting => setting.Key.StartsWith(FlagPrefix) && !string.IsNullOrWhiteSpace(setting.Value))
                .Select(setting => setting.Key)
                .ToList();
        }
    }
}
