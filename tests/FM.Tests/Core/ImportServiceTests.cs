/*
 * Two tests cover the patient import. The first resolves IWcfImportService from the bootstrapped
 * application-server container, starts it on a folder and polls its progress until the run ends.
 * The second builds an ImportTask directly with the real XML loader and validator and a recorded
 * persister. It then checks which patients reached the persister and what the progress log
 * reports. Each test writes its XML files into its own temporary folder and deletes that folder in
 * a finally block, so failing assertions still clean up.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Stds;
using Ident = FM.Common.DataModel.Felleskomponent.V1.Ident;
using FM.Common.Framework;
using FM.Core.AppServer;
using FM.Core.Businesslogic;
using FM.Core.Businesslogic.Import;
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
            // A GUID in the folder name keeps runs apart.
            var folder = Path.Combine(Path.GetTempPath(), "fm-import-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                var info = new ImportPasientInfo();
                info.ImportPasient.Add(new ImportPasient { Pasient = new Pasient { Fornavn = "Kari", Etternavn = "Nordmann" } });
                // File a.xml holds one patient with a name but no identity.
                new XDocument(info.Untyped).Save(Path.Combine(folder, "a.xml"));
                // File b.xml parses as XML but its root is not ImportPasientInfo.
                File.WriteAllText(Path.Combine(folder, "b.xml"), "<Pasienter/>");

                // Bootstrap fills the static ObjectFactory container. The class's collection
                // attribute keeps these tests from running in parallel with other tests in that
                // collection.
                ApplicationServerBootstrapper.Bootstrap();
                IWcfImportService service;
                using (new RequestScope())
                {
                    // The service is resolved inside a request scope and used after the scope has
                    // ended.
                    service = ObjectFactory.GetInstance<IWcfImportService>();
                }

                Assert.IsType<WcfImportService>(service);
                service.StartImport(folder);
                // Item1 is the log text and Item2 stays true while the import is still running.
                var progress = service.GetCurrentImportProgress();
                var watch = Stopwatch.StartNew();
                // Polls every 50 ms for at most 30 seconds. If the import never finishes, the
                // Assert.False below fails instead of the test hanging.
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
        /// <summary>
        /// Gives the patient one identity whose type is CodingSystems.Identity.Xxx and whose value
        /// is the given id. Two patients with the same id therefore clash.
        /// </summary>
        private static ImportPasient Patient(string name, string xxxId)
        {
            var pasient = new Pasient { Fornavn = name, Etternavn = "Nordmann" };
            pasient.Id.Add(new Ident { Id = xxxId, TypeId = new CV { V = CodingSystems.Identity.Xxx.V, S = CodingSystems.Identity.Xxx.S } });
            return new ImportPasient { Pasient = pasient };
        }

        [Fact]
        public void EachValidatedPatientIsRegisteredOrUpdatedAndOnlyThoseSavedCountAsImported()
        {
            var folder = Path.Combine(Path.GetTempPath(), "fm-import-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                var info = new ImportPasientInfo();
                info.ImportPasient.Add(Patient("Kari", "1"));
                // The second patient reuses id "1", so the validator rejects it as defined
                // multiple times and it never reaches the persister.
                info.ImportPasient.Add(Patient("Kari igjen", "1"));
                new XDocument(info.Untyped).Save(Path.Combine(folder, "a.xml"));
                // The export writes each patient's content straight under the root.
                new XDocument(new XElement(info.Untyped.Name, Patient("Ola", "2").Untyped.Elements())).Save(Path.Combine(folder, "b.xml"));
                // The persister returns an item only for the first name "Kari" and null otherwise,
                // so the patient from b.xml is passed on but does not count as saved.
                var persister = new CallRecorder<IEpjPatientPersister>()
                    .Answer("UpdatePatientFromEpj", args => ((Pasient)args[0]).Fornavn == "Kari" ? new PatientItem() : null);

                var task = new ImportTask(new XmlFileLoader(new XmlFileHelper()), new PatientValidator(), persister.Instance);

                // The run completes before Start returns here, since the results are read straight
                // afterwards without waiting.
                Assert.True(task.Start(folder));
                // Only the two validated patients reach the persister, in file order. Three were
                // read, one is saved, hence "1 av 3".
                Assert.Equal(new[] { "Kari", "Ola" }, persister.Calls.Select(c => ((Pasient)c.Item2[0]).Fornavn));
                // The persister's second argument is true on every call.
                Assert.All(persister.Calls, c => Assert.Equal(true, c.Item2[1]));
                Assert.Contains("is defined multiple times.", task.GetProgress());
                Assert.Contains("Importerte 1 av 3 pasienter", task.GetProgress());
                // An empty path makes Start return false and puts the folder message into the log.
                Assert.False(task.Start(""));
                Assert.Contains("Filplassering må innehole gyldig mappe", task.GetProgress());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
