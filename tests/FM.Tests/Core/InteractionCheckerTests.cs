/*
 * One test checks that the bootstrapped server container resolves IInteractionChecker to
 * InteractionChecker. The other two build the checker over a recorded interaction repository whose
 * Check answer knows one ATC pair. They then check the warnings returned and what the checker
 * passed to the repository.
 */
namespace FM.Tests.Core
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.Warnings;
    using FM.Common.Framework;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic.MedicationWarningCheckers;
    using FM.Core.Repositories;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// The interaction check the server's warnings, medication lists and reconciliation ask for (IInteractionChecker):
    /// the interactions FEST knows between two medications' substances. The interaction data (InteractionRepository,
    /// in the database) is a recorder that knows one interaction, between warfarin (B01AA03) and ibuprofen (M01AE01).
    /// </summary>
    [Collection("ObjectFactory")]
    public class InteractionCheckerTests
    {
        /// <summary>
        /// Shared by the checker and the last test, which reads the recorded Check call from it.
        /// </summary>
        private readonly CallRecorder<IInteractionRepository> interactions = new CallRecorder<IInteractionRepository>();

        /// <summary>
        /// The name fills both name arguments and each medication gets a new GUID; only the name
        /// and the ATC code matter to the answer below.
        /// </summary>
        private static InteractionMedication Medication(string name, string atc) =>
            new InteractionMedication(InteractionMedication.InteractionMedicationType.LegemiddelMerkevare, name, System.Guid.NewGuid(), null, null, name, atc, null);

        private InteractionChecker Checker()
        {
            // Only the two-argument Check is answered. Each current medication whose ATC code,
            // paired with the added one and sorted, equals the known pair yields one warning: the
            // current medication's name as A and the added one's as B. Adding M01AE01 against
            // B01AA03 sorts to the known pair and gives one warning. Calls with any other number
            // of arguments get null.
            this.interactions.Answer("Check", a =>
            {
                if (a.Length == 2)
                {
                    var added = (InteractionMedication)a[0];
                    return ((IList<InteractionMedication>)a[1])
                        .Where(current => new[] { added.AtcCode, current.AtcCode }.OrderBy(atc => atc).SequenceEqual(new[] { "B01AA03", "M01AE01" }))
                        .Select(current => (InteractionWarningBase)new InteractionWarning { MedicationA = current.MedicationName, MedicationB = added.MedicationName })
                        .ToList();
                }

                return null;
            });
            return new InteractionChecker(this.interactions.Instance);
        }

        [Fact]
        public void TheServersContainerGivesTheChecker()
        {
            // The container is bootstrapped and the checker resolved inside a request scope, as in
            // the server.
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                Assert.IsType<InteractionChecker>(ObjectFactory.GetInstance<IInteractionChecker>());
            }
        }

        [Fact]
        public void AnInteractionIsFoundBetweenTwoMedicationsAndNoneBetweenUnrelatedOnes()
        {
            var checker = this.Checker();
            var current = new List<InteractionMedication> { Medication("Marevan", "B01AA03"), Medication("Paracet", "N02BE01") };

            var found = checker.CheckInteractions(Medication("Ibux", "M01AE01"), current).Cast<InteractionWarning>().ToList();
            // R06AE07 pairs with neither current code, so the two-argument answer gives an empty
            // list.
            var none = checker.CheckInteractions(Medication("Cetirizin", "R06AE07"), current);

            Assert.Equal("Marevan", found.Single().MedicationA);
            Assert.Equal("Ibux", found.Single().MedicationB);
            Assert.Empty(none);
        }

        [Fact]
        public void OnlyTheMedicationItemsOfAListAreCheckedForInteractions()
        {
            // GetUninitializedObject makes instances without running constructors; only their
            // runtime types matter here.
            var medication = (LibItemInfo)FormatterServices.GetUninitializedObject(typeof(LibItemInfo));
            var items = new List<VibItemInfoBase>
            {
                (NibItemInfo)FormatterServices.GetUninitializedObject(typeof(NibItemInfo)),
                medication,
                (FibItemInfo)FormatterServices.GetUninitializedObject(typeof(FibItemInfo))
            };

            // The list holds three kinds of item, and only the medication item is expected to be
            // passed on.
            this.Checker().CheckInteractions(items);

            // Single asserts exactly one repository call. Its first argument must be a list
            // holding only the medication item, as the same instance.
            var checkedItems = (IList<LibItemInfo>)this.interactions.Calls.Single().Item2[0];
            Assert.Same(medication, checkedItems.Single());
        }
    }
}
