namespace FM.Tests.Core
{
    using System.Collections.Generic;

    using FM.Common.Framework;
    using FM.Common.Utilities.Compression;
    using FM.Core.AppServer.ReseptReport;

    using Xunit;

    /// <summary>
    /// The medication export writes one file per patient into the folder it is given and then zips
    /// that folder.
    /// </summary>
    public class MedicationExporterZipFolderTests
    {
        [Fact]
        public void TheZipIsMadeFromTheGivenFolder()
        {
            var compressor = new CallRecorder<IFileCompressor>();
            var exporter = new MedicationExporter(null, null, compressor.Instance, new CallRecorder<ITrackProgress>().Instance, null);

            exporter.Generate(new List<PatientIdPair>(), "ExportedPatients");

            var compress = Assert.Single(compressor.Calls);
            Assert.Equal(nameof(IFileCompressor.CompressFolder), compress.Item1);
            Assert.Equal(new object[] { "PatientsMedication.zip", "ExportedPatients" }, compress.Item2);
        }
    }
}
