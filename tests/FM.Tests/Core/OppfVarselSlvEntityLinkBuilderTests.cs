namespace FM.Tests.Core
{
    using System;
    using System.Collections;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;

    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.LinkBuilders;
    using FM.Core.Framework;
    using FM.Core.Repositories;
    using FM.Core.Repositories.Impl;

    using Xunit;

    /// <summary>
    /// The catalogue links of new SLV warnings (FestRecordLinks), under the names SlvChecker looks warnings up by: each
    /// reference element links the warning to the ids it names, by its class (brand, package, active-ingredient
    /// medication, reimbursement group). The links go into the data context the provider gives; removing the links the
    /// warnings had meets the missing database, after which the staged links are read from the change set.
    /// </summary>
    public class OppfVarselSlvEntityLinkBuilderTests
    {
        private static OppfVarselSlv Warning(string id, string references) => (OppfVarselSlv)XElement.Parse(
            "<OppfVarselSlv xmlns='http://www.kith.no/xmlstds/eresept/m30/2013-10-08'>" +
            $"<Id>{id}</Id><Tidspunkt>2026-01-01T00:00:00</Tidspunkt><Status V='A' DN='Aktiv'/>" +
            "<VarselSlv><Type V='1' DN='Varsel'/><Overskrift>Mangel</Overskrift><Varseltekst>Leveringssvikt</Varseltekst><FraDato>2026-02-01</FraDato>" +
            references + "</VarselSlv></OppfVarselSlv>");

        private static string Reference(string klasse, params string[] ids) =>
            $"<Referanseelement><Klasse V='{klasse}' DN=''/>" + string.Concat(ids.Select(id => $"<RefElement>{id}</RefElement>")) + "</Referanseelement>";

        [Fact]
        public void EachReferenceLinksTheWarningToTheIdsItNamesUnderItsClasssLinkName()
        {
            var db = Activator.CreateInstance(typeof(FmDataContext), new SqlConnection("Data Source=localhost;Initial Catalog=FM;Connect Timeout=1"));
            var provider = new CallRecorder<IDataContextProvider>().Answer("GetNewDataContext", a => db);
            var warnings = new[]
            {
                Warning("W1", Reference("1", "ID_BRAND") + Reference("2", "ID_PACK1", "ID_PACK2")),
                Warning("W2", Reference("3", "ID_LMV") + Reference("4", "RG7") + Reference("9", "ID_OTHER"))
            };

            Assert.ThrowsAny<System.Data.Common.DbException>(() =>
                new OppfVarselSlvEntityLinkBuilder(provider.Instance).BuildLinks(warnings, new CallRecorder<IConsoleLogger>().Instance));

            var changes = db.GetType().GetMethod("GetChangeSet").Invoke(db, null);
            var links = ((IEnumerable)changes.GetType().GetProperty("Inserts").GetValue(changes, null)).OfType<FestRecordLinkEntity>().ToList();
            Assert.Equal(
                new[]
                {
                    "W1 " + OppfVarselSlvLinks.LegemiddelMerkevareId + " ID_BRAND",
                    "W1 " + OppfVarselSlvLinks.LegemiddelpakningId + " ID_PACK1",
                    "W1 " + OppfVarselSlvLinks.LegemiddelpakningId + " ID_PACK2",
                    "W2 " + OppfVarselSlvLinks.LegemiddelVirkestoffId + " ID_LMV",
                    "W2 " + OppfVarselSlvLinks.RefGruppeId + " RG7"
                },
                links.Select(link => link.FestRecordId + " " + link.Name + " " + link.Value));
            Assert.All(links, link => Assert.Equal(HashHelper.CalculateSha256Hash(link.Value), link.HashValue));
        }
    }
}
