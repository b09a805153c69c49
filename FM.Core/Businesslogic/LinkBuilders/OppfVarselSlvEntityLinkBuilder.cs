using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;
using FM.Core.Framework;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.Core.Businesslogic.LinkBuilders
{
    /// <summary>
    /// The catalogue links (FestRecordLinks) of SLV warnings, by which SlvChecker finds the warnings of a brand, an
    /// active-ingredient medication, a package or a reimbursement group: each reference element of the warning
    /// (VarselSlv/Referanseelement, its Klasse one of CodingSystems.VarselSlvKlasse) links the warning to the ids it
    /// names (RefElement).
    /// </summary>
    public class OppfVarselSlvEntityLinkBuilder : IOppfVarselSlvEntityLinkBuilder
    {
        private readonly IDataContextProvider dataContextProvider;

        public OppfVarselSlvEntityLinkBuilder(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }

        /// <summary>
        /// The warnings' links are written anew: links they had are replaced.
        /// </summary>
        public void BuildLinks(IEnumerable<OppfVarselSlv> newSlvWarnings, IConsoleLogger consoleLogger)
        {
            var warnings = (newSlvWarnings ?? Enumerable.Empty<OppfVarselSlv>()).ToList();
            consoleLogger.WritePadded("Linking SLV warnings to the catalogue");

            var db = this.dataContextProvider.GetNewDataContext();
            db.FestRecordLinkEntities.InsertAllOnSubmit(warnings.SelectMany(warning => Links(warning).Select(link => new FestRecordLinkEntity
            {
                FestRecordId = warning.Id,
                Name = link.Key,
                Value = link.Value,
                HashValue = HashHelper.CalculateSha256Hash(link.Value)
            })).ToList());

            // The links the warnings had are removed at once; the new ones go in with SubmitChanges.
            var count = 0;
            foreach (var warning in warnings)
            {
                db.ExecuteCommand("delete from FestRecordLinks where FestRecordId = {0}", warning.Id);
                consoleLogger.SetProgress(++count, warnings.Count);
            }

            db.SubmitChanges();
            consoleLogger.WriteDone();
        }

        /// <summary>
        /// (link name, id) for each id each reference element names; an element of another class links nothing.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> Links(OppfVarselSlv warning)
        {
            return (warning.VarselSlv?.Referanseelement ?? new List<Referanseelement>())
                .Select(reference => new { Name = LinkName(reference.Klasse?.V), reference.RefElement })
                .Where(reference => reference.Name != null)
                .SelectMany(reference => reference.RefElement.Where(id => !string.IsNullOrWhiteSpace(id)).Select(id => new KeyValuePair<string, string>(reference.Name, id)))
                .Distinct();
        }

        private static string LinkName(string klasse)
        {
            if (klasse == CodingSystems.VarselSlvKlasse.LegemiddelMerkevareId.V)
            {
                return OppfVarselSlvLinks.LegemiddelMerkevareId;
            }

            if (klasse == CodingSystems.VarselSlvKlasse.LegemiddelPakningId.V)
            {
                return OppfVarselSlvLinks.LegemiddelpakningId;
            }

            if (klasse == CodingSystems.VarselSlvKlasse.LegemiddelVirkestoffId.V)
            {
                return OppfVarselSlvLinks.LegemiddelVirkestoffId;
            }

            return klasse == CodingSystems.VarselSlvKlasse.RefusjonsgruppeId.V ? OppfVarselSlvLinks.RefGruppeId : null;
        }
    }
}
