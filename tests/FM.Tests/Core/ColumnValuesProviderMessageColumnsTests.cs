/*
 * Tests that ColumnValuesProvider fills computed report columns for a row. One test reads the
 * use-area column out of the M1 message, which the row stores only as uncompressed text. The other
 * loads the sorted strengths through the VIB item repository, looked up by the row's prescription
 * version id. Both tests build the provider through Provider, whose converter stub hands back its
 * first argument, so the stored message reaches the column parsing unchanged.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;

    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Common.DataModel;
    using FM.Common.DataModel.DocumentConverter;
    using FM.Common.DataModel.Reporting;
    using FM.Core.AppServer.DynamicReports;
    using FM.Core.Repositories;
    using FM.Core.Repositories.Impl;

    using Xunit;

    /// <summary>
    /// The report columns read from a prescription's M1 message: the message is taken from the row
    /// (stored as plain text or compressed) and the columns are filled from it.
    /// </summary>
    public class ColumnValuesProviderMessageColumnsTests
    {
        /// <summary>
        /// The prescription is nested inside MsgHead under Document/RefDoc/Content. The
        /// fs:Bruksomrade text inside fs:Forskrivning is the value the first test expects in the
        /// Bruksomrade column.
        /// </summary>
        private const string Message =
            "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'>" +
            "<MsgInfo><Type V='ERM1' DN='Resept'/><MIGversion>v1.2 2006-05-24</MIGversion>" +
            "<GenDate>2024-03-05T10:00:00</GenDate><MsgId>7d1c9b6e-0f4a-4c55-9c1e-1d2b3c4d5e6f</MsgId></MsgInfo>" +
            "<Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" +
            "<Resept xmlns='http://www.kith.no/xmlstds/eresept/m1/2013-10-08' xmlns:fs='http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08'>" +
            "<Forskrivningsdato>2024-03-05</Forskrivningsdato><Utloper>2025-03-05</Utloper><RefNr>R1</RefNr>" +
            "<ReseptDokLegemiddel><Varegruppekode V='1' DN='Legemiddel'/><Antall>2</Antall><Reiterasjon>1</Reiterasjon>" +
            "<fs:Forskrivning><fs:Bruksomrade>Mot smerter</fs:Bruksomrade><fs:Bruk V='1' DN='Fast'/></fs:Forskrivning></ReseptDokLegemiddel>" +
            "<OppdatertFest>2024-03-01T08:30:00</OppdatertFest></Resept>" +
            "</Content></RefDoc></Document></MsgHead>";

        /// <summary>
        /// Dependencies that neither test reaches are passed as null. vibItemRepository defaults to
        /// null, so only the sorted-strength test supplies a repository.
        /// </summary>
        private static ColumnValuesProvider Provider(IVibItemRepository vibItemRepository = null)
        {
            // The stored message is already in the current version, so the converter hands it back as it is.
            var converter = new CallRecorder<IRootDocumentConverter>().Answer(nameof(IRootDocumentConverter.ConvertDocument), args => args[0]);
            return new ColumnValuesProvider(null, new CallRecorder<ILegemiddelRepository>().Instance, converter.Instance, null, null,
                new CallRecorder<ICancelReportGeneration>().Instance, vibItemRepository);
        }

        /// <summary>
        /// Only M1DocumentUncompressed is set and no compressed copy exists, so the provider has to
        /// take the message from the plain text.
        /// </summary>
        private static DynamicReportsViewEntity PlainTextRow() =>
            new DynamicReportsViewEntity { Id = Guid.NewGuid(), PrescriptionVersionId = Guid.NewGuid(), M1DocumentUncompressed = Message };

        [Fact]
        public void AMessageStoredOnlyAsPlainTextIsRead()
        {
            var row = PlainTextRow();

            // The row is paired with a null delivery list, and UseInArea is the only column asked
            // for.
            Provider().GetComputedColumnValues(Guid.NewGuid(), new[] { Tuple.Create(row, (List<Delivery>)null) }, new[] { ReportColumn.UseInArea });

            Assert.Equal("Mot smerter", row.Bruksomrade);
        }

        [Fact]
        public void TheSortedStrengthColumnIsLoaded()
        {
            var row = PlainTextRow();
            var strengths = new List<SortedStrength>();
            var vibItems = new CallRecorder<IVibItemRepository>()
                .Answer(nameof(IVibItemRepository.LoadPrescriptionSortedStrength), args => (Guid)args[0] == row.PrescriptionVersionId ? strengths : null);

            Provider(vibItems.Instance).GetComputedColumnValues(Guid.NewGuid(), new[] { Tuple.Create(row, (List<Delivery>)null) }, new[] { ReportColumn.SortedStrength });

            // Assert.Same requires the very list the repository returned to be put on the row.
            Assert.Same(strengths, row.SortedStrength);
        }
    }
}
