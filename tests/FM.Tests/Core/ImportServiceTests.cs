using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Core.AppServer;
using StructureMap;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// The import (WcfImportService): it starts the import of the patient files under a folder in the background
    /// and answers its progress, the import's log, until the log ends with the result.
    /// </summary>
    [Collection("ObjectFactory")]
    public class ImportServiceTests
    {
        [Fact]
        public void AnImportRunsInTheBackgroundAndItsProgressEndsWithTheResult()
        {
            var folder = Path.Combine(Path.GetTempPath(), "fm-import-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                var info = new ImportPasientInfo();
                info.ImportPasient.Add(new ImportPasient { Pasient = new Pasient { Fornavn = "Kari", Etternavn = "Nordmann" } });
                new XDocument(info.Untyped).Save(Path.Combine(folder, "a.xml"));
                File.WriteAllText(Path.Combine(folder, "b.xml"), "<Pasienter/>");

                ApplicationServerBootstrapper.Bootstrap();
                IWcfImportService service;
                using (new RequestScope())
                {
                    service = ObjectFactory.GetInstance<IWcfImportService>();
                }

                Assert.IsType<WcfImportService>(service);
                service.StartImport(folder);
                var progress = service.GetCurrentImportProgress();
                var watch = Stopwatch.StartNew();
                while (progress.Item2 && watch.Elapsed < TimeSpan.FromSeconds(30))
                {
                    Thread.Sleep(50);
                    progress = service.GetCurrentImportProgress();
                }

                // The patient without an identity is rejected by the validator, the file with another root is
                // named, and the log ends with how many of the patients read were imported.
                Assert.False(progress.Item2);
                Assert.Contains("b.xml: rotelementet er ikke ImportPasientInfo", progress.Item1);
                Assert.Contains("Patient 'Kari  Nordmann' has no identity.", progress.Item1);
                Assert.Contains("Importerte 0 av 1 pasienter fra mappen:\n" + folder, progress.Item1);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
